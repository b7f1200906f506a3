/*
 * Runs a full-screen touch panel for a machine controller. A start screen leads either to a list
 * of NC program files or to a utilities menu, which opens spindle, toolbox, tool-change and
 * cleaning screens. Screens are switched by toggling panel visibility, and the TouchScreenList
 * fields hold the state of the hand-built eight-row file list and its scroll slider.
 * btnExecute_Click reads the chosen file through the master form, sizes ProjektDProgressBar to the
 * line count and runs it, and the interpreter's per-line event then drives the bar. Single
 * commands from the utility screens are wrapped in IndefiniteMovementStart and
 * IndefiniteMovementStop, which reuse the execution panel as a busy screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Globalization;
using DAT;

namespace nccad
{
	/// <summary>
	/// Key handling, file list, progress bar and all machine commands live in this one form, and
	/// they share the fields below.
	/// </summary>
	public class frmTouchScreen_Neu : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel pnlFileLoad;
		private System.Windows.Forms.PictureBox picFileList;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnExecute;
		private System.Windows.Forms.Panel pnlStartScreen;
		private System.Windows.Forms.Button btnFiles;
		private System.Windows.Forms.Button btnUtilities;
		private System.Windows.Forms.Panel pnlShutDown;
		private System.Windows.Forms.Button btnScrollVerticalUp;
		private System.Windows.Forms.Button btnScrollVerticalDown;
		private System.Windows.Forms.Panel pnlListBoxEntryDefault;
		private System.Windows.Forms.Label lblListBoxEntryDefault;
		private Panel pnlVerticalScrollBar;
		private Panel pnlVerticalScrollBarSlider;
		private Panel pnlExecute;
		private Label lblExecute;
		private Label lblFileName;
		private Panel pnlProgressBar;
		private Panel pnlProgressBarSlider;
		private Button btnCancelExecution;
		private PictureBox picBusyCursor;
		private Panel pnlTools;
		private Panel pnlCleaning;
		private Button btnCleanBack;
		private ImageList imglBusyCursor;
		private Timer tmrBusyCursor;
		/// <summary>
		/// A shared error code. NC_einlesen, the execution calls and the cleaning moves write it,
		/// and btnExecute_Click reads it to choose which screen to return to.
		/// </summary>
		private int ErrorCode = 0;
		/// <summary>
		/// Read from DAT.A.Pfade.pCNCpfad when the form is built and again at the end of Load.
		/// btnFiles_Click makes sure it ends with a backslash.
		/// </summary>
		private string ProjektDPath = DAT.A.Pfade.pCNCpfad;
		private Timer tmrIndefinite;
		private ImageList imgToolButtons;
		private Panel pnlDefaultButton;
		private Label lblPnlDefaultButton;
		private Panel pnlToolsToolBox;
		private Panel pnlTool1;
		private Panel pnlTool3;
		private Panel pnlTool2;
		private Panel pnlTool5;
		private Panel pnlTool4;
		private Panel pnlTool6;
		private Panel pnlToolMeasure;
		private Panel pnlTool7;
		private Panel pnlCleaningBackground;
		private Panel pnlCleanXMin;
		private Panel pnlCleanYMax;
		private Panel pnlCleanYMin;
		private Panel pnlCleanXMax;
		private Panel pnlCleanZMin;
		private Panel pnlCleanZMax;
		private Panel pnlCleanUMax;
		private Panel pnlCleanUMin;
		private Panel pnlCleanBMax;
		private Panel pnlCleanBMin;
		private Label lblTool3;
		private Label lblTool7;
		private Label lblTool6;
		private Label lblToolMeasure;
		private Label lblTool5;
		private Label lblTool4;
		private Label lblTool2;
		private Label lblTool1;
		private Panel pnlPutDownTool;
		private Button btnToolsBack;
		private ImageList imglCleanButtons;
		private Panel pnlUtilitiesMenu;
		private ImageList imglMenuButtons;
		private Panel pnlUtilCleaning;
		private Panel pnlUtilToolbox;
		private Panel pnlUtilSpindle;
		private Button btnUtilBack;
		private Panel pnlSpindle;
		private Button btnSpindleBack;
		private Panel pnlOpenCloseChuck;
		private Panel pnlHome;
		private Panel pnlToolbox;
		private Button btnToolboxBack;
		private Panel pnlOpenCloseToolbox;
		private Panel pnlToolsMenu;
		private ImageList imglToolButtons2;
		private ImageList imglToolButtons3;
		private PictureBox picMainBackGround;
		private PictureBox picBackGround;
		private ImageList imglMenuButtons2;
		private Panel pnlInfo;
		private Panel pnlTool10;
		private Label lblTool10;
		private Panel pnlTool9;
		private Label lblTool9;
		private Panel pnlTool8;
		private Label lblTool8;
		private Panel pnlVersteck;
		private bool WzWopen = false;
		/// <summary>
		/// Chooses the seven-tool layout or the ten-panel layout. The Load handler, UpdateToolFrame
		/// and the pnlTool6 and pnlTool7 handlers each branch on it, so all three must agree on
		/// what each panel means.
		/// </summary>
		private bool Mag7 = false;
		/// <summary>
		/// Holds two ranges: a logical one (MinValue..MaxValue, NC lines) and a pixel one
		/// (LocalMinValue..LocalMaxValue). UpdateProgressBar maps the first onto the second.
		/// </summary>
		public ProjektDProgressBarTyp ProjektDProgressBar = new ProjektDProgressBarTyp();
		/// <summary>
		/// Current frame of the busy animation, kept in 0..11 by tmrBusyCursor_Tick.
		/// </summary>
		private int BusyCursorAnimationCount = 0;
		/// <summary>
		/// Ends the message-pumping loop in IndefiniteMovement. tmrIndefinite_Tick or
		/// btnCancelExecution_Click sets it to true.
		/// </summary>
		private bool ItsAllOverNow = false;
		/// <summary>
		/// Set in the constructor to the master form's interpreter, so the progress event follows
		/// the same instance that btnExecute_Click runs.
		/// </summary>
		public INTERPRETER.NcDatenInterpreter myNcDI;
		KOSY_UTILS.KeyboardUtils myKU = new KOSY_UTILS.KeyboardUtils();
		/// <summary>
		/// Entries of the file list. They are full paths while btnFiles_Click sorts them, and bare
		/// file names afterwards.
		/// </summary>
		private string[] TouchScreenListArray;
		/// <summary>
		/// Index into TouchScreenListArray of the highlighted entry. btnExecute_Click runs this
		/// entry.
		/// </summary>
		private int TouchScreenListSelectedItem = 0;
		private int TouchScreenListCount = 0;
		/// <summary>
		/// Number of visible rows. The two row arrays below are sized with a literal 8, so they
		/// must change together with this value.
		/// </summary>
		private int TouchScreenListNumItems = 8;
		/// <summary>
		/// Array index shown in row 0. The scroll methods keep it between 0 and
		/// TouchScreenListCount minus the row count.
		/// </summary>
		private int TouchScreenListFirstVisibleItem = 0;
		/// <summary>
		/// Row (0..7) that carries the highlight. Always TouchScreenListSelectedItem minus
		/// TouchScreenListFirstVisibleItem.
		/// </summary>
		private int TouchScreenListSelectedIndex = 0;
		/// <summary>
		/// Slider height in pixels, set by btnFiles_Click from the share of the list that is
		/// visible.
		/// </summary>
		private int TouchScreenSliderHeight = 0;
		/// <summary>
		/// Top of the slider in pixels. pnlVerticalScrollBar_MouseClick compares taps against it.
		/// </summary>
		private int TouchScreenSliderPos = 0;
		/// <summary>
		/// Row labels that show the file names. They are created in the constructor and styled and
		/// reparented in Load.
		/// </summary>
		private Label[] TouchScreenListEntryLabel = new Label[8];
		/// <summary>
		/// Row panels behind the labels. A row is highlighted when its panel shows the template
		/// background image.
		/// </summary>
		private Panel[] TouchScreenListEntryPanel = new Panel[8];
		private Color ButtonColorHi = Color.FromArgb(254, 254, 254);
		private Color ButtonColorLo = Color.FromArgb(168, 169, 173);
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Picks which file time SortFilesByDate compares. The numbers are only switch labels.
		/// </summary>
		public enum EnumFileAttributes : int
		{
			LastAccessTime = 0,
			LastWriteTime = 1,
			CreationTime = 2
		}

		/// <summary>
		/// A value type held in a field, so the assignments in UpdateProgressBar change the field
		/// in place.
		/// </summary>
		public struct ProjektDProgressBarTyp
		{
  			public int MinValue;
			public int MaxValue;
			public int Value;
			public int LocalMinValue;
			public int LocalMaxValue;
			public int LocalValue;
			public int LocalLastValue;
		}

		/// <summary>
		/// Builds the eight empty row controls so that the Load handler can style and position
		/// them, then subscribes to the shared interpreter's line event.
		/// </summary>
		public frmTouchScreen_Neu()
		{
			InitializeComponent();

			for (int a=0;a<TouchScreenListNumItems;a++)
			{
				TouchScreenListEntryPanel[a] = new Panel();
				// Added to the form for now. The Load handler reparents each panel into
				// picFileList.
				this.Controls.Add(TouchScreenListEntryPanel[a]);
				TouchScreenListEntryLabel[a] = new Label();
				// Also added to the form for now. The Load handler moves each label into its row
				// panel.
				this.Controls.Add(TouchScreenListEntryLabel[a]);
				// Only the labels get the tap handler, so a tap on the thin panel edge around a
				// label does nothing.
				TouchScreenListEntryLabel[a].Click += new EventHandler(TouchScreenListBox_Click);
			}
			
			// The master form's instance is used, so events raised while btnExecute_Click runs
			// frmMaster.myNcDI reach this form.
			myNcDI=nccad.frmMaster.myNcDI;
			myNcDI.NcDI_NextLine += new INTERPRETER.NcDatenInterpreter.NcDI_NextLineHandler(this.UpdateProgressBarInterpreter);
		
		}


	   	/// <summary>
	   	/// Raised by the shared interpreter once per NC line it moves to, so the bar follows the
	   	/// line count of the running program.
	   	/// </summary>
	   	public void UpdateProgressBarInterpreter(object sender, INTERPRETER.NcDI_NextLineEventArgs e)
		{
			// currLine goes straight in as Value, so the bar stays within its track only while
			// currLine is between 0 and MaxValue.
			UpdateProgressBar(e.currLine);
		}

   		/// <summary>
   		/// Maps a value in MinValue..MaxValue onto pixels: LocalValue = Value * (LocalMaxValue -
   		/// LocalMinValue) / (MaxValue - MinValue), and the slider width is LocalValue +
   		/// LocalMinValue. With a 378 px bar, a 12 px slider height and 200 lines, line 50 gives 50
   		/// * 366 / 200 = 91, so the width is 103 px.
   		/// </summary>
   		public void UpdateProgressBar(int value)
		{
			try
			{
				// Stores the raw line number, and the pixel value is derived from it below.
				ProjektDProgressBar.Value = value;
				// Integer division. When MaxValue equals MinValue (for example a program with zero
				// lines) this throws DivideByZeroException, and the empty catch below leaves the
				// bar as it was.
				ProjektDProgressBar.LocalValue = (ProjektDProgressBar.Value * (ProjektDProgressBar.LocalMaxValue - ProjektDProgressBar.LocalMinValue)) / (ProjektDProgressBar.MaxValue - ProjektDProgressBar.MinValue);
				// Only resizes the panel when the pixel value changes, so the many per-line events
				// do not each trigger a repaint. Callers set LocalLastValue to -1 to force the
				// next redraw.
				if (ProjektDProgressBar.LocalValue != ProjektDProgressBar.LocalLastValue)
				{
					// LocalMinValue is added, so at value 0 the slider is still as wide as it is
					// high: 12 px with the designer sizes.
					pnlProgressBarSlider.Width = ProjektDProgressBar.LocalValue + ProjektDProgressBar.LocalMinValue;
					// Remembered so that the next call with the same pixel value skips the resize.
					ProjektDProgressBar.LocalLastValue = ProjektDProgressBar.LocalValue;
				}
			}
			catch // To avoid errors, when nothing still is loaded
			{
			}
		}

		/// <summary>
		/// Moves the selection one entry down. TouchScreenListSelectedItem is the index into the
		/// whole list; TouchScreenListSelectedIndex is the visible row,
		/// 0..TouchScreenListNumItems-1. The highlight moves within the rows until it would leave
		/// the last row, and then the window scrolls instead.
		/// </summary>
		private void ScrollDownLine()
		{
			// Stops at the last entry. With 20 files the selected item goes no higher than 19.
			if (TouchScreenListSelectedItem +1 < TouchScreenListCount)
			{
				TouchScreenListSelectedItem++;
				TouchScreenListSelectedIndex++;

				if (TouchScreenListSelectedIndex < TouchScreenListNumItems)
				{
					// The previous row is cleared before the new one is lit, so only one row is
					// highlighted at a time.
					TouchScreenListEntryPanel[TouchScreenListSelectedIndex-1].BackgroundImage = null;
					TouchScreenListEntryLabel[TouchScreenListSelectedIndex-1].ForeColor = Color.Black;
					TouchScreenListEntryPanel[TouchScreenListSelectedIndex].BackgroundImage = pnlListBoxEntryDefault.BackgroundImage;
					TouchScreenListEntryLabel[TouchScreenListSelectedIndex].ForeColor = Color.White;
				}
				else
				{
					// Keeps the highlight on the last row and shifts the visible window by one
					// entry, so the row labels are refilled from the array.
					TouchScreenListSelectedIndex--;
					TouchScreenListFirstVisibleItem++;
					for (int a=0;a<TouchScreenListNumItems;a++)
					{
						// FirstVisibleItem + 7 stays inside the array, because this branch runs
						// only when the newly selected item exists and is now in the last row.
						TouchScreenListEntryLabel[a].Text = TouchScreenListArray[TouchScreenListFirstVisibleItem+a];
					}
					// The slider top moves in proportion to the first visible entry. With a 283 px
					// track and 20 files the slider is 113 px high; first entry 8 gives 113 * 8 /
					// 8 = 113 px.
					TouchScreenSliderPos = (TouchScreenSliderHeight*TouchScreenListFirstVisibleItem)/TouchScreenListNumItems;
					pnlVerticalScrollBarSlider.Location = new Point(0, TouchScreenSliderPos);
				}
			}
		}

		/// <summary>
		/// Jumps one page down. If less than a further full page remains, it clamps to the last
		/// full page and keeps the highlighted row, so the selected item follows the row. This
		/// needs at least TouchScreenListNumItems entries, or the first visible index goes
		/// negative; pnlVerticalScrollBar_MouseClick checks this first.
		/// </summary>
		private void ScrollDownPage()
		{
			// Example with 20 files: from first visible 0, 0 + 8 + 8 = 16 is below 20, so the
			// window moves to 8. From 8, 24 is not below 20, so the else branch clamps it to 12.
			if (TouchScreenListFirstVisibleItem + TouchScreenListNumItems + TouchScreenListNumItems < TouchScreenListCount)
			{
				TouchScreenListFirstVisibleItem += TouchScreenListNumItems;
				// The selected item moves by the same amount, so the highlight keeps its row.
				TouchScreenListSelectedItem += TouchScreenListNumItems;
			}
			else
			{
				// The last full page begins at count minus eight, for example 20 - 8 = 12.
				TouchScreenListFirstVisibleItem = TouchScreenListCount - TouchScreenListNumItems;
				TouchScreenListSelectedItem = TouchScreenListFirstVisibleItem + TouchScreenListSelectedIndex;
			}
			// All eight labels are refilled, because the whole window has shifted.
			for (int a=0;a<TouchScreenListNumItems;a++)
			{
				TouchScreenListEntryLabel[a].Text = TouchScreenListArray[TouchScreenListFirstVisibleItem+a];
			}
			// With a 283 px track and 20 files, first visible 12 gives 113 * 12 / 8 = 169, so the
			// slider's bottom edge ends at 282.
			TouchScreenSliderPos = (TouchScreenSliderHeight*TouchScreenListFirstVisibleItem)/TouchScreenListNumItems;
			pnlVerticalScrollBarSlider.Location = new Point(0, TouchScreenSliderPos);
		}

		/// <summary>
		/// Mirror of ScrollDownLine: the highlight moves up within the rows and the window scrolls
		/// once it would pass the top row.
		/// </summary>
		private void ScrollUpLine()
		{
			// Stops at entry 0, so the list never wraps around.
			if (TouchScreenListSelectedItem - 1 >= 0)
			{
				TouchScreenListSelectedItem--;
				TouchScreenListSelectedIndex--;

				if (TouchScreenListSelectedIndex >= 0)
				{
					// Clears the row below the new highlight, which was the one lit before.
					TouchScreenListEntryPanel[TouchScreenListSelectedIndex+1].BackgroundImage = null;
					TouchScreenListEntryLabel[TouchScreenListSelectedIndex+1].ForeColor = Color.Black;
					TouchScreenListEntryPanel[TouchScreenListSelectedIndex].BackgroundImage = pnlListBoxEntryDefault.BackgroundImage;
					TouchScreenListEntryLabel[TouchScreenListSelectedIndex].ForeColor = Color.White;
				}
				else
				{
					// Keeps the highlight on row 0 while the window moves up by one entry.
					TouchScreenListSelectedIndex++;
					TouchScreenListFirstVisibleItem--;
					for (int a=0;a<TouchScreenListNumItems;a++)
					{
						TouchScreenListEntryLabel[a].Text = TouchScreenListArray[TouchScreenListFirstVisibleItem+a];
					}
					// Same proportional formula as the other scroll methods, so the slider reaches
					// 0 when the first entry is shown.
					TouchScreenSliderPos = (TouchScreenSliderHeight*TouchScreenListFirstVisibleItem)/TouchScreenListNumItems;
					pnlVerticalScrollBarSlider.Location = new Point(0, TouchScreenSliderPos);
				}
			}
		}

		/// <summary>
		/// Jumps one page up, or to the top when less than a page is left, with the selected item
		/// recomputed from the highlighted row.
		/// </summary>
		private void ScrollUpPage()
		{
			// With first visible 12, 12 - 8 = 4 is at least 0, so the window moves to 4. From 4,
			// -4 goes to the else branch and the window snaps to 0.
			if (TouchScreenListFirstVisibleItem - TouchScreenListNumItems >= 0)
			{
				TouchScreenListSelectedItem -= TouchScreenListNumItems;
				TouchScreenListFirstVisibleItem -= TouchScreenListNumItems;
			}
			else
			{
				TouchScreenListFirstVisibleItem = 0;
				// At the top the row index and the list index are the same.
				TouchScreenListSelectedItem = TouchScreenListSelectedIndex;
			}
			for (int a=0;a<TouchScreenListNumItems;a++)
			{
				TouchScreenListEntryLabel[a].Text = TouchScreenListArray[TouchScreenListFirstVisibleItem+a];
			}
			TouchScreenSliderPos = (TouchScreenSliderHeight*TouchScreenListFirstVisibleItem)/TouchScreenListNumItems;
			pnlVerticalScrollBarSlider.Location = new Point(0, TouchScreenSliderPos);
		}

		private void frmTouchScreen_Neu_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}

		/// <summary>
		/// Fills the file list with the *.knc files of the project folder, newest first. Shutdown
		/// and info are disabled while the list is shown and enabled again by btnBack_Click.
		/// </summary>
		private void btnFiles_Click(object sender, EventArgs e)
		{
			int a;

			pnlShutDown.Enabled = false;
			pnlInfo.Enabled = false;

			// Makes sure the path ends with a backslash. Path.Combine in btnExecute_Click joins
			// the file name to this path.
			if (ProjektDPath.EndsWith(@"\") == false)
			{
				ProjektDPath = ProjektDPath + @"\";
			}
			try
			{
			  // A missing or unreadable folder throws here. The catch enables the two panels again
			  // and returns, so the start screen stays in view.
			  TouchScreenListArray = System.IO.Directory.GetFiles(ProjektDPath, "*.knc");
			}
			catch
			{
				pnlShutDown.Enabled = true;
				pnlInfo.Enabled = true;
				return;
			}
			
			// Must run while the array still holds full paths, because the sort reads each file's
			// write time from disk. The loop below then cuts the entries down to bare file names.
			SortFilesByDate(ref TouchScreenListArray, frmTouchScreen_Neu.EnumFileAttributes.LastWriteTime, true);
			string c_name;
			int count=0;
			// The elements are rewritten in place while the loop runs. The array length does not
			// change, so each entry is read once and replaced by its file name.
			foreach (string item in TouchScreenListArray)
			{ 
				c_name=Path.GetFileName(item);
                TouchScreenListArray[count]=c_name; 
				count++;
			}

			// With no files the count is 0. Every row label is cleared, row 0 is still
			// highlighted, and btnExecute_Click returns because selected item 0 is not less than
			// 0.
			TouchScreenListCount = TouchScreenListArray.GetLength(0);
			TouchScreenListFirstVisibleItem = 0;
			TouchScreenListSelectedIndex = 0;
			TouchScreenListSelectedItem = 0;
			// Rows past the last file are blanked, so names from an earlier, longer list do not
			// remain.
			for (a=0;a<TouchScreenListNumItems;a++)
			{
				if (a < TouchScreenListCount)
				{
					TouchScreenListEntryLabel[a].Text = TouchScreenListArray[a];
				}
				else
				{
					TouchScreenListEntryLabel[a].Text = "";
				}
				TouchScreenListEntryLabel[a].ForeColor = Color.Black;
				TouchScreenListEntryPanel[a].BackgroundImage = null;
			}
			// The highlight always starts on row 0 of a freshly loaded list.
			TouchScreenListEntryLabel[TouchScreenListSelectedIndex].ForeColor = Color.White;
			TouchScreenListEntryPanel[TouchScreenListSelectedIndex].BackgroundImage = pnlListBoxEntryDefault.BackgroundImage;
			// The slider height is the share of the list that is visible, for example 283 * 8 / 20
			// = 113 px for 20 files. With a page or less it fills the whole track.
			if (TouchScreenListCount > TouchScreenListNumItems)
			{
				// For 9 files, 283 * 8 / 9 = 251 px, so a little more than one row's worth of
				// scroll remains.
				TouchScreenSliderHeight = (pnlVerticalScrollBar.Size.Height*TouchScreenListNumItems)/TouchScreenListCount;
			}
			else
			{
				TouchScreenSliderHeight = pnlVerticalScrollBar.Size.Height;
			}
			// A new list always starts at the top with the slider at 0.
			TouchScreenSliderPos = 0;
			pnlVerticalScrollBarSlider.Location = new Point(0, TouchScreenSliderPos);
			pnlVerticalScrollBarSlider.Size = new Size(pnlVerticalScrollBarSlider.Size.Width, TouchScreenSliderHeight);

			pnlStartScreen.Visible = false;
			// The PictureBox InitialImage properties are used only as image stores. Sub-screens
			// show the picBackGround image, and the start screen shows picMainBackGround.
			this.BackgroundImage = picBackGround.InitialImage;
			pnlFileLoad.Visible = true;
		}

		/// <summary>
		/// Undoes what btnFiles_Click changed and returns to the start screen.
		/// </summary>
		private void btnBack_Click(object sender, EventArgs e)
		{
			pnlFileLoad.Visible = false;
            	        this.BackgroundImage = picMainBackGround.InitialImage;
			pnlStartScreen.Visible = true;
			pnlShutDown.Enabled = true;
			pnlInfo.Enabled = true;
			// Focusing btnFiles raises btnFiles_Enter, which puts its highlighted image back.
			btnFiles.Focus();
		}

		private void btnFiles_Enter(object sender, EventArgs e)
		{
			// imglMenuButtons2 holds Lo/Hi pairs: 0/1 for Files and 2/3 for Utilities. The odd
			// index is shown while the button has focus.
			btnFiles.Image = imglMenuButtons2.Images[1];
		}

		private void btnFiles_Leave(object sender, EventArgs e)
		{
			// Leaving focus restores the Lo image at index 0.
			btnFiles.Image = imglMenuButtons2.Images[0];
		}

		private void btnUtilities_Enter(object sender, EventArgs e)
		{
			// Index 3 is the Utilities Hi image.
			btnUtilities.Image = imglMenuButtons2.Images[3];
		}

		private void btnUtilities_Leave(object sender, EventArgs e)
		{
			// Index 2 is the Utilities Lo image.
			btnUtilities.Image = imglMenuButtons2.Images[2];
		}

		/// <summary>
		/// Sets up the screen layout and moves the panels, which the designer places off the
		/// visible area, to their runtime positions.
		/// </summary>
		private void frmTouchScreen_Neu_Load(object sender, EventArgs e)
		{
			// Shrinks the form to 800 x 600. The designer client area is larger, so the hidden
			// template controls and image holders fall outside the window.
			this.Width = 800;
			this.Height = 600;

			pnlFileLoad.Visible = false;

			// pnlStartScreen, pnlToolbox and pnlSpindle share this spot. The handlers keep only
			// one of them visible at a time.
			pnlStartScreen.Location = new Point(293, 201);
			
			// With Mag7 the seven-tool layout is used: pnlTool6/7 show tools 6 and 7 and the extra
			// tool panels are hidden. Otherwise pnlTool8/9/10 show tools 6 to 8 and pnlTool6/7
			// show tools 9 and 10.
			if (Mag7==true)
			{
				lblTool8.Visible = false;
				lblTool9.Visible = false;
				lblTool10.Visible = false;
				pnlTool8.Visible = false;
				pnlTool9.Visible = false;
				pnlTool10.Visible = false;
				// In the seven-tool layout the two wide panels move up into the row that
				// pnlTool8..10 would otherwise take.
				pnlTool6.Location = new Point(pnlTool6.Location.X, 206);
				pnlTool7.Location = new Point(pnlTool7.Location.X, 206);
				lblTool6.Text = "Tool 6";
				lblTool7.Text = "Tool 7";
				btnToolsBack.Location = new Point(btnToolsBack.Location.X,300);
				pnlPutDownTool.Location = new Point(pnlPutDownTool.Location.X,300);
				pnlToolsToolBox.Size = new Size(pnlToolsToolBox.Size.Width,300);
				pnlTools.Size = new Size(pnlTools.Size.Width,376);
				// The smaller seven-tool panel is placed lower so it stays centred.
				pnlTools.Location = new Point(250,112);
			}
			else
			{
				// The ten-panel layout keeps the designer size of pnlTools and sits higher to fit
				// its extra row.
				pnlTools.Location = new Point(250,65);
				pnlTool6.Visible = false;
				pnlTool7.Visible = false;
				pnlToolsToolBox.Size = new Size(pnlToolsToolBox.Size.Width,300);
			}
				
			pnlToolbox.Location = new Point(293, 201);
			pnlSpindle.Location = new Point(293, 201);
			pnlUtilitiesMenu.Location = new Point(244, 201);

			pnlFileLoad.Location = new Point(222, 59);
			// Places the execution panel where both btnExecute_Click and IndefiniteMovementStart
			// show it.
			pnlExecute.Location = new Point(129, 164);
			pnlCleaning.Location = new Point(121, 77);

			// The slider's minimum width is its own height, and its maximum is the width of the
			// bar track.
			ProjektDProgressBar.LocalMinValue = pnlProgressBarSlider.Height;
			ProjektDProgressBar.LocalMaxValue = pnlProgressBar.Width;
			ProjektDProgressBar.LocalValue = 0;
			ProjektDProgressBar.LocalLastValue = 0;
			ProjektDProgressBar.MinValue = 0;
			// The 0..100 range holds only until btnExecute_Click sets MaxValue to the number of
			// lines read.
			ProjektDProgressBar.MaxValue = 100;
			ProjektDProgressBar.Value = 0;

            // Processes pending messages so the screen can repaint while the rows are built.
            System.Windows.Forms.Application.DoEvents();

			// Now create new FileListEntries to the panel
			int PanelTop = 40;
			// Copies the look of the hidden template row (pnlListBoxEntryDefault,
			// lblListBoxEntryDefault) onto the eight rows created in the constructor. Row 0 starts
			// highlighted.
			for (int a=0;a<TouchScreenListNumItems;a++)
			{
				TouchScreenListEntryPanel[a].BackColor = pnlListBoxEntryDefault.BackColor;
				if (a == 0)
				{
					TouchScreenListEntryPanel[a].BackgroundImage = pnlListBoxEntryDefault.BackgroundImage;
				}
				TouchScreenListEntryPanel[a].BackgroundImageLayout = pnlListBoxEntryDefault.BackgroundImageLayout;
				TouchScreenListEntryPanel[a].Size = pnlListBoxEntryDefault.Size;
	
				TouchScreenListEntryLabel[a].BackColor = lblListBoxEntryDefault.BackColor;
				if (a == 0)
				{
					TouchScreenListEntryLabel[a].ForeColor = Color.White;
				}
				else
				{
					TouchScreenListEntryLabel[a].ForeColor = lblListBoxEntryDefault.ForeColor;
				}
				TouchScreenListEntryLabel[a].Font = lblListBoxEntryDefault.Font;
				TouchScreenListEntryLabel[a].TextAlign = lblListBoxEntryDefault.TextAlign;
				TouchScreenListEntryLabel[a].AutoSize = lblListBoxEntryDefault.AutoSize;
				TouchScreenListEntryLabel[a].MinimumSize = lblListBoxEntryDefault.MinimumSize;
				TouchScreenListEntryLabel[a].Text = "";

				// Setting Parent takes the label out of the form's controls, so its Location (2,
				// 2) is measured inside the row panel.
				TouchScreenListEntryLabel[a].Parent = TouchScreenListEntryPanel[a];
				TouchScreenListEntryLabel[a].Location = new Point(2, 2);

				// With picFileList as parent, the rows are shown and hidden together with
				// pnlFileLoad.
				TouchScreenListEntryPanel[a].Parent = picFileList;
				TouchScreenListEntryPanel[a].Location = new Point(3, PanelTop);
				// Rows are stacked with a 1 px gap. With 38 px rows they start at y = 40, 79, 118
				// and so on inside picFileList.
				PanelTop++;
		    	PanelTop+=TouchScreenListEntryPanel[a].Height;

                System.Windows.Forms.Application.DoEvents();
			}

			MISC.MiscUtils.AbgleichAchsfaktoren();
			
			// Read again here, although the field initialiser already read the same setting when
			// the form was built.
			ProjektDPath = DAT.A.Pfade.pCNCpfad;
			
			pnlStartScreen.Visible = true;
			// Closes the startup window only after the layout is finished.
			frmMaster.myTouchScreen_StartUp.Close();
		}

		/// <summary>
		/// Ends hand mode on the controller before the windows close and the application exits.
		/// </summary>
		private void pnlShutDown_Click(object sender, EventArgs e)
		{
			// The shutdown continues whatever ErrorCode EndHandBetrieb returns.
			frmMaster.myHSF.EndHandBetrieb(out ErrorCode);
			frmMaster.myHandSteuerung.Close();
			this.Close();
			// Exit runs after both windows are closed and ends the message loop.
			System.Windows.Forms.Application.Exit();
		}

		/// <summary>
		/// Loads the selected file, runs it with the progress panel shown, and returns to the file
		/// list on success or to the start screen on error.
		/// </summary>
		private void btnExecute_Click(object sender, EventArgs e)
		{
			// Takes the second error output of NC_einlesen and later the result of resetting the
			// run mode.
			int TempErrorCode = 0;
			// Passed as the Modal argument to both execution calls. It is false here.
			bool Modal = false;

			// A selection on a blank row, or one left after an empty list, lies at or past the
			// count and is ignored.
			if (TouchScreenListSelectedItem >= TouchScreenListCount)
			{
				return;
			}

			// Forces a repaint now, because the read and run below keep the UI thread busy and
			// pump messages only where DoEvents is called.
			this.Update();
			
			// ProjektDPath ends with a backslash, so Path.Combine gives the full path of the
			// chosen file. It is stored in DAT.A.TouchScreenFileName and read back by NC_einlesen
			// below.
			DAT.A.TouchScreenFileName = Path.Combine(ProjektDPath, TouchScreenListArray[TouchScreenListSelectedItem]);

			pnlFileLoad.Visible = false;
			// tmrBusyCursor is a Forms timer, so its frames advance only while messages are
			// processed during the read and run.
			tmrBusyCursor.Start();
			// A LocalLastValue of -1 cannot match any computed value, so the next call always
			// redraws the slider.
			ProjektDProgressBar.LocalLastValue = -1;
			ProjektDProgressBar.LocalValue = 0;
			// Draws the empty bar before the panel appears, so the previous run's width does not
			// show.
			UpdateProgressBar(0);
			pnlExecute.Visible = true;
			// Shows the bare file name, not the full path passed to NC_einlesen.
			lblFileName.Text = TouchScreenListArray[TouchScreenListSelectedItem];

			// NC_einlesen returns the number of lines read, and that count becomes the progress
			// range below.
			DAT.A.NC_Daten_Zaehler = frmMaster.myNcEditorFunkt.NC_einlesen(DAT.A.TouchScreenFileName, ref TempErrorCode, ref ErrorCode, true);
			
			ProjektDProgressBar.MinValue = 0;
			// The bar range becomes the number of NC lines read. It is reset again after reading
			// because MaxValue was the default 100 until now.
			ProjektDProgressBar.MaxValue = DAT.A.NC_Daten_Zaehler;
            System.Windows.Forms.Application.DoEvents();
			ProjektDProgressBar.LocalLastValue = -1;
			ProjektDProgressBar.LocalValue = 0;
			UpdateProgressBar(0);
			// A read error skips execution entirely, and the error branch further down returns to
			// the start screen.
			if (ErrorCode == 0)
			{
				// Prepares the controller for a program run. Its error code decides the outcome
				// together with the execution results below.
				frmMaster.myHSF.ProgAusfVorbereiten(out ErrorCode);
				// Bit 1024 of ControlProps together with UseSpooler selects spooled execution. The
				// other path switches the run mode to 255 for the run and back to 0 afterwards.
				if (((COMD.ControlProps & 1024u) == 1024u) && (A.UseSpooler == true))
				{
					frmMaster.myNcDI.SpoolNcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, false, false, Modal, out ErrorCode);
				}
				else
				{
				 	frmMaster.myOutCOM.SendRunMode(255, out ErrorCode);
					if (ErrorCode == 0)
					{
						frmMaster.myNcDI.NcDatenAusfuehren(DAT.A.NC_Daten, 1, DAT.A.NC_Daten_Zaehler, false, false, Modal, out ErrorCode);
						// The run mode is always reset after execution. An error from the execution
						// itself takes priority; otherwise the reset's error code is kept.
						frmMaster.myOutCOM.SendRunMode(0, out TempErrorCode);
						if (ErrorCode == 0)
						{
							ErrorCode = TempErrorCode;
						}
					}
				}
			}

			// Both outcomes stop the animation and hide the execution panel.
			tmrBusyCursor.Stop();
			pnlExecute.Visible = false;
			// On error the file list is left and the start screen comes back with shutdown and
			// info enabled. On success the list stays open for the next program.
			if (ErrorCode != 0)
			{
				this.BackgroundImage = picMainBackGround.InitialImage;
				pnlStartScreen.Visible = true;
				pnlShutDown.Enabled = true;
				pnlInfo.Enabled = true;
				btnFiles.Focus();
			}
			else
			{
				pnlFileLoad.Visible = true;
			}
		}

		private void btnScrollVerticalDown_Click(object sender, EventArgs e)
		{
			// One tap moves the highlight one entry.
			ScrollDownLine();
		}

		private void btnScrollVerticalUp_Click(object sender, EventArgs e)
		{
			ScrollUpLine();
		}

		private void btnScrollVerticalUp_Enter(object sender, EventArgs e)
		{
			// The focus image comes from ResNccad.ImageTouchScreen. Leave clears it again.
			btnScrollVerticalUp.Image = ResNccad.ImageTouchScreen.GetImageTouchScreen(2);
		}

		private void btnScrollVerticalUp_Leave(object sender, EventArgs e)
		{
			btnScrollVerticalUp.Image = null;
		}

		private void btnScrollVerticalDown_Enter(object sender, EventArgs e)
		{
			btnScrollVerticalDown.Image = ResNccad.ImageTouchScreen.GetImageTouchScreen(1);
		}

		private void btnScrollVerticalDown_Leave(object sender, EventArgs e)
		{
			btnScrollVerticalDown.Image = null;
		}

		/// <summary>
		/// Only the row labels are wired to this handler. It moves the highlight to the tapped row
		/// and computes the list index from the first visible entry.
		/// </summary>
		private void TouchScreenListBox_Click(object sender, EventArgs e)
		{
			// A label cannot take focus, so btnScrollVerticalDown_Leave would not fire. The down
			// button's focus image is cleared here instead.
			btnScrollVerticalDown.Image = null;
			for (int a=0;a<TouchScreenListNumItems;a++)
			{
				// sender is matched by reference against the row labels to find the tapped row.
				if (sender.Equals(TouchScreenListEntryLabel[a]))
				{
					TouchScreenListEntryPanel[TouchScreenListSelectedIndex].BackgroundImage = null;
					TouchScreenListEntryLabel[TouchScreenListSelectedIndex].ForeColor = Color.Black;
					TouchScreenListSelectedIndex = a;
					// Example: first visible 12 with the third row tapped gives item 14. On a
					// short list a blank row gives an index at or past the count.
					TouchScreenListSelectedItem = TouchScreenListFirstVisibleItem+TouchScreenListSelectedIndex;
					TouchScreenListEntryPanel[TouchScreenListSelectedIndex].BackgroundImage = pnlListBoxEntryDefault.BackgroundImage;
					TouchScreenListEntryLabel[TouchScreenListSelectedIndex].ForeColor = Color.White;
					return;
				}
			}	
		}

		/// <summary>
		/// A tap above the slider pages up and any other tap pages down. Lists shorter than a page
		/// do not scroll.
		/// </summary>
		private void pnlVerticalScrollBar_MouseClick(object sender, MouseEventArgs e)
		{
			// A list of exactly eight entries passes this check. ScrollDownPage then clamps back
			// to first visible 0, so nothing moves.
			if (TouchScreenListCount < TouchScreenListNumItems)
			{
				return;
			}
			// e.Y is measured inside the track panel, the same space as TouchScreenSliderPos.
			if (e.Y < TouchScreenSliderPos)
			{
				ScrollUpPage();
			}
			else
			{
				ScrollDownPage();
			}
		}

		/// <summary>
		/// Every control on the execution panel is wired here, so a tap anywhere on it cancels.
		/// Setting DAT.A.intNothalt stops the machine; ItsAllOverNow also ends the wait loop in
		/// IndefiniteMovement.
		/// </summary>
		private void btnCancelExecution_Click(object sender, EventArgs e)
		{
			// Forced timeout
			try
			{
				// The animation is stopped first, so the panel freezes at once.
				tmrBusyCursor.Stop();
				ItsAllOverNow = true;
				// Processes pending messages before the stop flag is set.
				System.Windows.Forms.Application.DoEvents();
				DAT.A.intNothalt = true;
			}
			catch(Exception ex)
			{
			    MessageBox.Show(ex.ToString(), "btnCancelExecution gedrückt");
			}
			// Runs even if the try block threw, so the panel is always hidden.
			this.Update();
			pnlExecute.Visible = false;
		}
		
		/// <summary>
		/// Ctrl+Shift+S leaves touch screen mode (TouchScreenMode = -1) and shows the hand control
		/// window. KeyPreview lets the form see the key before any child control does.
		/// </summary>
		public void HandleEingabe(KeyEventArgs localKeyEvent)
		{
            		// Only the key code is switched on. The modifiers are checked inside the case.
            		Keys key = localKeyEvent.KeyCode;
			switch (key)
			{
				case Keys.S:
					if (localKeyEvent.Shift && localKeyEvent.Control)
					{
						// -1 is written to the shared settings before the hand control window is
						// shown and this form closes.
						A.CustSet.TouchScreenMode = -1;
						frmMaster.myHandSteuerung.Show();
						this.Close();
					}
					break;
			}
		}

		private void frmTouchScreen_Neu_KeyDown(object sender, KeyEventArgs e)
		{
	               // Every key reaches this handler first because KeyPreview is set on the form.
	               HandleEingabe(e);
		}

		private void tmrBusyCursor_Tick(object sender, EventArgs e)
		{
			BusyCursorAnimationCount++;
			// Cycles through the 12 frames in imglBusyCursor, one every 250 ms.
			BusyCursorAnimationCount %= 12;
			// The image list holds 12 frames, named Busy_0 to Busy_11 in the layout code.
			picBusyCursor.Image = imglBusyCursor.Images[BusyCursorAnimationCount];
		}

		/// <summary>
		/// Pumps messages in a loop until tmrIndefinite fires after 3000 ms or a cancel sets
		/// ItsAllOverNow, so the UI stays responsive while it waits.
		/// </summary>
		private void IndefiniteMovement()
		{
			// Cleared first, so a flag left true by an earlier cancel does not end the wait at
			// once.
			ItsAllOverNow = false;
			tmrBusyCursor.Start();
			// tmrIndefinite fires once after 3000 ms, and its handler stops it and sets the flag.
			tmrIndefinite.Start();
			while (ItsAllOverNow == false)
			{
				// The loop returns only after a tick or a cancel has set ItsAllOverNow.
				System.Windows.Forms.Application.DoEvents();
			}
			// Only the animation timer is stopped here. tmrIndefinite stops itself in its own
			// tick.
			tmrBusyCursor.Stop();
		}

		/// <summary>
		/// Reuses the execution panel for single NC commands: the progress bar and file name are
		/// hidden because these commands have no line count.
		/// </summary>
		private void IndefiniteMovementStart()
		{
			// Cleared so that any wait on the flag starts fresh.
			ItsAllOverNow = false;
			pnlProgressBar.Visible = false;
			pnlProgressBarSlider.Visible = false;
			lblFileName.Visible = false;
			// The panel reuses lblExecute with this shorter text.
			lblExecute.Text = "Execute...";
            		pnlExecute.Visible = true;
			// Gives the cancel button focus, so a key press can also trigger it.
			btnCancelExecution.Focus();
			// The animation advances only when messages are pumped during the NC call that
			// follows.
			tmrBusyCursor.Start();
		}

		/// <summary>
		/// Undoes IndefiniteMovementStart and puts the progress bar and file name back for
		/// btnExecute_Click.
		/// </summary>
		private void IndefiniteMovementStop()
		{
			tmrBusyCursor.Stop();
			pnlExecute.Visible = false;
			pnlProgressBar.Visible = true;
			pnlProgressBarSlider.Visible = true;
			lblFileName.Visible = true;
		}

		private void tmrIndefinite_Tick(object sender, EventArgs e)
		{
			// Stops itself so the wait ends after a single 3000 ms tick.
			tmrIndefinite.Stop();
			ItsAllOverNow = true;
		}

		private void btnToolsBack_Click(object sender, EventArgs e)
		{
			// Returns from the tool grid to the toolbox screen, whose pnlToolsMenu button opened
			// it.
			pnlTools.Visible = false;
			pnlToolbox.Visible = true;
			pnlToolsMenu.Focus();
		}

		/// <summary>
		/// Opens the tool grid straight from the start screen, with shutdown and info disabled like
		/// the other sub-screens.
		/// </summary>
		private void btnTools_Click(object sender, EventArgs e)
		{
			pnlStartScreen.Visible = false;
			pnlTools.Visible = true;
			pnlShutDown.Enabled = false;
			pnlInfo.Enabled = false;
			// Draws the grid with the active tool lit and makes it visible.
			UpdateToolFrame(3);
		}

		/// <summary>
		/// Shows the active tool with the bright button image and white text, and the rest with the
		/// dim image and grey text. Without Mag7, ActiveTool 6..8 lights pnlTool8..10 and 9..10
		/// lights pnlTool6..7, matching the T numbers their click handlers send.
		/// </summary>
		private void UpdateToolFrame(int ResetFlag)
		{
			// imgToolButtons index 14 is the bright button image and 15 the dim one. Each standard
			// tool panel gets one of the two.
			if (A.ActiveTool == 0)
			{
				pnlTool1.BackgroundImage = imgToolButtons.Images[14];
				lblTool1.ForeColor = Color.FromArgb(255,255,255);
			}
			else
			{
				pnlTool1.BackgroundImage = imgToolButtons.Images[15];
				lblTool1.ForeColor = Color.FromArgb(224,224,224);
			}

			if (A.ActiveTool == 1)
			{
				pnlTool1.BackgroundImage = imgToolButtons.Images[14];
				lblTool1.ForeColor = Color.FromArgb(255,255,255);
			}
			else
			{
				pnlTool1.BackgroundImage = imgToolButtons.Images[15];
				lblTool1.ForeColor = Color.FromArgb(224,224,224);
			}

			if (A.ActiveTool == 2)
			{
				pnlTool2.BackgroundImage = imgToolButtons.Images[14];
				lblTool2.ForeColor = Color.FromArgb(255,255,255);
			}
			else
			{
				pnlTool2.BackgroundImage = imgToolButtons.Images[15];
				lblTool2.ForeColor = Color.FromArgb(224,224,224);
			}

			if (A.ActiveTool == 3)
			{
				pnlTool3.BackgroundImage = imgToolButtons.Images[14];
				lblTool3.ForeColor = Color.FromArgb(255,255,255);
			}
			else
			{
				pnlTool3.BackgroundImage = imgToolButtons.Images[15];
				lblTool3.ForeColor = Color.FromArgb(224,224,224);
			}

			if (A.ActiveTool == 4)
			{
				pnlTool4.BackgroundImage = imgToolButtons.Images[14];
				lblTool4.ForeColor = Color.FromArgb(255,255,255);
			}
			else
			{
				pnlTool4.BackgroundImage = imgToolButtons.Images[15];
				lblTool4.ForeColor = Color.FromArgb(224,224,224);
			}

			if (A.ActiveTool == 5)
			{
				pnlTool5.BackgroundImage = imgToolButtons.Images[14];
				lblTool5.ForeColor = Color.FromArgb(255,255,255);
			}
			else
			{
				pnlTool5.BackgroundImage = imgToolButtons.Images[15];
				lblTool5.ForeColor = Color.FromArgb(224,224,224);
			}

			// pnlTool6 and pnlTool7 are 102 px wide, so they take the wide images 4 (bright) and 5
			// (dim) from imglToolButtons3.
			if (Mag7 == true)
			{
				if (A.ActiveTool == 6)
				{
					pnlTool6.BackgroundImage = imglToolButtons3.Images[4];
					lblTool6.ForeColor = Color.FromArgb(255,255,255);
				}
				else
				{
					pnlTool6.BackgroundImage = imglToolButtons3.Images[5];
					lblTool6.ForeColor = Color.FromArgb(224,224,224);
				}
				if (A.ActiveTool == 7)
				{
					pnlTool7.BackgroundImage = imglToolButtons3.Images[4];
					lblTool7.ForeColor = Color.FromArgb(255,255,255);
				}
				else
				{
					pnlTool7.BackgroundImage = imglToolButtons3.Images[5];
					lblTool7.ForeColor = Color.FromArgb(224,224,224);
				}
			}
			else
			{
				// In the ten-panel layout, tools 6 to 8 sit on pnlTool8 to pnlTool10.
				if (A.ActiveTool == 6)
				{
					pnlTool8.BackgroundImage = imgToolButtons.Images[14];
					lblTool8.ForeColor = Color.FromArgb(255,255,255);
				}
				else
				{
					pnlTool8.BackgroundImage = imgToolButtons.Images[15];
					lblTool8.ForeColor = Color.FromArgb(224,224,224);
				}

				if (A.ActiveTool == 7)
				{
					pnlTool9.BackgroundImage = imgToolButtons.Images[14];
					lblTool9.ForeColor = Color.FromArgb(255,255,255);
				}
				else
				{
					pnlTool9.BackgroundImage = imgToolButtons.Images[15];
					lblTool9.ForeColor = Color.FromArgb(224,224,224);
				}

				if (A.ActiveTool == 8)
				{
					pnlTool10.BackgroundImage = imgToolButtons.Images[14];
					lblTool10.ForeColor = Color.FromArgb(255,255,255);
				}
				else
				{
					pnlTool10.BackgroundImage = imgToolButtons.Images[15];
					lblTool10.ForeColor = Color.FromArgb(224,224,224);
				}

				// Tools 9 and 10 use the wide panels pnlTool6 and pnlTool7.
				if (A.ActiveTool == 9)
				{
					pnlTool6.BackgroundImage = imglToolButtons3.Images[4];
					lblTool6.ForeColor = Color.FromArgb(255,255,255);
				}
				else
				{
					pnlTool6.BackgroundImage = imglToolButtons3.Images[5];
					lblTool6.ForeColor = Color.FromArgb(224,224,224);
				}

				if (A.ActiveTool == 10)
				{
					pnlTool7.BackgroundImage = imglToolButtons3.Images[4];
					lblTool7.ForeColor = Color.FromArgb(255,255,255);
				}
				else
				{
					pnlTool7.BackgroundImage = imglToolButtons3.Images[5];
					lblTool7.ForeColor = Color.FromArgb(224,224,224);
				}
			}

			// Werkzeugvermessung
			pnlToolMeasure.BackgroundImage = imgToolButtons.Images[13];
			lblToolMeasure.ForeColor = Color.FromArgb(224,224,224);
			// The grid is made visible here, so handlers that hid it during a command need not
			// show it again.
			pnlTools.Visible = true;
		}

		private void btnUtilities_Click(object sender, EventArgs e)
		{
			// Shutdown and info are disabled while the utilities menu is open, and
			// btnUtilBack_Click enables them again.
			pnlStartScreen.Visible = false;
			pnlShutDown.Enabled = false;
			pnlInfo.Enabled = false;
			this.BackgroundImage = picBackGround.InitialImage;
			pnlUtilitiesMenu.Visible = true;
		}

		private void btnCleanBack_Click(object sender, EventArgs e)
		{
			// Returns to the utilities menu and gives focus to the cleaning button that opened
			// this screen.
			pnlCleaning.Visible = false;
			pnlUtilitiesMenu.Visible = true;
			pnlUtilCleaning.Focus();
		}

		/// <summary>
		/// Bubble sort by the chosen file time, oldest first, then reversed when DoReverse is set.
		/// Every comparison reads the time from disk, so the entries must be paths that exist.
		/// </summary>
		public static void SortFilesByDate(ref string[] FileArray, EnumFileAttributes TimeField, bool DoReverse)
		{
		  // Each pass swaps neighbours that are out of order. The loop ends after a pass that made
		  // no swap.
		  bool TestFlag;
		  // count is the last index. An empty array gives -1 and a single file gives 0, so the
		  // inner loop never runs and the first pass ends the sort.
		  int count=FileArray.Length-1;
		  string TempString="";
		  int a;

		  switch(TimeField)
		  {
		  	case EnumFileAttributes.CreationTime:
				do
				{
					TestFlag=true;
					for(a=0; a < count; a++)
					{
						// A strict comparison, so files with equal times keep their order until
						// the reverse.
						if (File.GetCreationTime(FileArray[a]) > File.GetCreationTime(FileArray[a+1]))
						{
							TempString=FileArray[a];
							FileArray[a]=FileArray[a+1];
							FileArray[a+1]=TempString;
							TestFlag = false;
						}
					}
				} while(!TestFlag);
				break;
		  	case EnumFileAttributes.LastAccessTime:
				do
				{
					TestFlag=true;
					for(a=0; a < count; a++)
					{
						if (File.GetLastAccessTime(FileArray[a]) > File.GetLastAccessTime(FileArray[a+1]))
						{
							TempString=FileArray[a];
							FileArray[a]=FileArray[a+1];
							FileArray[a+1]=TempString;
							TestFlag = false;
						}
					}
				} while(!TestFlag);
				break;
		  	case EnumFileAttributes.LastWriteTime:
				do
				{
					TestFlag=true;
					for(a=0; a < count; a++)
					{
						// Each comparison reads two write times from disk, so a long list costs
						// many file-system calls on every pass.
						if (File.GetLastWriteTime(FileArray[a]) > File.GetLastWriteTime(FileArray[a+1]))
						{
							TempString=FileArray[a];
							FileArray[a]=FileArray[a+1];
							FileArray[a+1]=TempString;
							TestFlag = false;
						}
					}
				} while(!TestFlag);
				break;
		  }

    	  if (DoReverse == true)
		  {
              // Reversing the oldest-first order gives newest first. Files with equal times also
              // come out in reverse order.
              Array.Reverse(FileArray);
          }
		}

        /// <summary>
        /// Each tool handler hides the grid, sends one M06 T block through NcSatzAusfuehren while
        /// the busy panel shows, then redraws the grid with the new active tool.
        /// </summary>
        private void pnlTool1_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;
			// The error code is local and not read afterwards, so a failed change still returns to
			// the grid.
			frmMaster.myNcDI.NcSatzAusfuehren("M06 T1", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}

        private void pnlTool2_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;
			frmMaster.myNcDI.NcSatzAusfuehren("M06 T2", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}

        private void pnlTool3_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;
			frmMaster.myNcDI.NcSatzAusfuehren("M06 T3", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}

        private void pnlTool4_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;
			frmMaster.myNcDI.NcSatzAusfuehren("M06 T4", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}

        private void pnlTool5_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;
			frmMaster.myNcDI.NcSatzAusfuehren("M06 T5", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}

        /// <summary>
        /// Without Mag7 this panel is labelled Tool 9 and sends T9.
        /// </summary>
        private void pnlTool6_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;

			// Werkzeug 6
        	if (Mag7 == true)
            {
    			// Seven-tool layout: the panel's number and the T number match.
    			frmMaster.myNcDI.NcSatzAusfuehren("M06 T6", ref TempErrorCode);
			}
			else
			{
				// Werkzeug 6 steht auf Platz 9 von 8 im WZ-Magazin
				frmMaster.myNcDI.NcSatzAusfuehren("M06 T9", ref TempErrorCode);
			}

			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}
		
		/// <summary>
		/// Without Mag7 this panel is labelled Tool 10 and sends T10.
		/// </summary>
		private void pnlTool7_MouseClick(object sender, MouseEventArgs e)
		{
			pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;

			// Werkzeug 7
			if (Mag7 == true)
			{
				frmMaster.myNcDI.NcSatzAusfuehren("M06 T7", ref TempErrorCode);
			}
			else
			{
				// Werkzeug 7 steht auf Platz 10 von 8 im WZ-Magazin
				frmMaster.myNcDI.NcSatzAusfuehren("M06 T10", ref TempErrorCode);
			}
			
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}

        /// <summary>
        /// Sends G76 and then resets the measure and release buttons to their dim images.
        /// </summary>
        private void pnlHome_MouseClick(object sender, MouseEventArgs e)
        {
			// Local error code, not read after the call.
			int TempErrorCode = 0;

            pnlSpindle.Visible = false;
			IndefiniteMovementStart();
			// G76 is sent as one block while the busy panel covers the screen.
			frmMaster.myNcDI.NcSatzAusfuehren("G76", ref TempErrorCode);
			IndefiniteMovementStop();
			// imglMenuButtons index 5 is the Reset_Hi image. The tool screen's measure and release
			// buttons are then set back to their dim images.
			pnlHome.BackgroundImage = imglMenuButtons.Images[5];
			pnlToolMeasure.BackgroundImage = imgToolButtons.Images[13];
			lblToolMeasure.ForeColor = Color.FromArgb(224,224,224);
			pnlPutDownTool.BackgroundImage = imglToolButtons2.Images[1];
			// The spindle screen is hidden during the command and shown again here.
			pnlSpindle.Visible = true;
		}

        private void pnlToolMeasure_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();
			// Calls the master form's tool length function instead of sending an NC block.
			frmMaster.myHSF.WerkZeugLaengeMessen();
			IndefiniteMovementStop();
			pnlToolMeasure.BackgroundImage = imgToolButtons.Images[12];
			lblToolMeasure.ForeColor = Color.FromArgb(255,255,255);
			UpdateToolFrame(2);
		}

        private void pnlPutDownTool_MouseClick(object sender, MouseEventArgs e)
        {
			int TempErrorCode = 0;

            pnlTools.Visible = false;
			IndefiniteMovementStart();
			// Sends T0 as a tool change. The release button then takes index 0, the ReleaseTool_Hi
			// image.
			frmMaster.myNcDI.NcSatzAusfuehren("M06 T0", ref TempErrorCode);
			IndefiniteMovementStop();
			pnlPutDownTool.BackgroundImage = imglToolButtons2.Images[0];
			// UpdateToolFrame then lights whichever tool panel matches A.ActiveTool after the
			// command.
			UpdateToolFrame(1);
		}

        private void pnlOpenChuck_MouseClick(object sender, MouseEventArgs e)
        {
			int TempErrorCode = 0;

            pnlTools.Visible = false;
			IndefiniteMovementStart();
			// Sends O3.1, and pnlCloseChuck_MouseClick sends O3.0. pnlOpenCloseChuck_MouseClick
			// chooses between the same two blocks by bit 4 of RelaisWort.
			frmMaster.myNcDI.NcSatzAusfuehren("M10 O3.1", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}

        private void pnlCloseChuck_MouseClick(object sender, MouseEventArgs e)
        {
			int TempErrorCode = 0;

            pnlTools.Visible = false;
			IndefiniteMovementStart();
			frmMaster.myNcDI.NcSatzAusfuehren("M10 O3.0", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
        }

        private void pnlOpenToolBox_MouseClick(object sender, MouseEventArgs e)
        {
			int TempErrorCode = 0;

            pnlTools.Visible = false;
			IndefiniteMovementStart();
			// Sends C0, and pnlCloseToolBox_MouseClick sends C1. pnlOpenCloseToolbox_MouseClick
			// chooses between the same two blocks.
			frmMaster.myNcDI.NcSatzAusfuehren("M06 C0", ref TempErrorCode);
			IndefiniteMovementStop();
			// Made visible again before UpdateToolFrame, which also shows it.
			pnlTools.Visible = true;
			UpdateToolFrame(3);
		}

        private void pnlCloseToolBox_MouseClick(object sender, MouseEventArgs e)
        {
			int TempErrorCode = 0;

            pnlTools.Visible = false;
			IndefiniteMovementStart();
			frmMaster.myNcDI.NcSatzAusfuehren("M06 C1", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}

		/// <summary>
		/// Sets every cleaning button to its even-indexed Lo image in imglCleanButtons. Each move
		/// handler then lights its own button with the next, odd index.
		/// </summary>
		private void ResetCleaningButtons()
		{
			pnlCleanBMin.BackgroundImage = imglCleanButtons.Images[16];
			pnlCleanBMax.BackgroundImage = imglCleanButtons.Images[18];
			pnlCleanUMin.BackgroundImage = imglCleanButtons.Images[12];
			pnlCleanUMax.BackgroundImage = imglCleanButtons.Images[14];
			pnlCleanXMin.BackgroundImage = imglCleanButtons.Images[0];
			pnlCleanXMax.BackgroundImage = imglCleanButtons.Images[2];
			pnlCleanYMin.BackgroundImage = imglCleanButtons.Images[4];
			pnlCleanYMax.BackgroundImage = imglCleanButtons.Images[6];
			pnlCleanZMin.BackgroundImage = imglCleanButtons.Images[8];
			pnlCleanZMax.BackgroundImage = imglCleanButtons.Images[10];
		}

        /// <summary>
        /// Coordinates are formatted with the invariant culture so the number always has a decimal
        /// point, whatever the system locale. The move runs at F50. The min target is the negative
        /// of the reference plus its temporary offset.
        /// </summary>
        private void pnlCleanBMin_MouseClick(object sender, MouseEventArgs e)
        {
			// The cleaning screen is hidden during the move and shown again afterwards with the
			// pressed button lit.
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();
			double Value;    

			// Example: reference 10 and offset 2.5 give -12.5, so the block reads G01 B-12.5 F50.
			Value = -(A.PosRefB+A.TempPosRefB);
			frmMaster.myNcDI.NcSatzAusfuehren("G01 B" + Value.ToString(CultureInfo.InvariantCulture) + " F50", ref ErrorCode);
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanBMin.BackgroundImage = imglCleanButtons.Images[17];
			pnlCleaning.Visible = true;
		}

        private void pnlCleanBMax_MouseClick(object sender, MouseEventArgs e)
        {
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();
			double Value;    

			// The max target is the axis maximum less the reference and its offset.
			Value = A.PosMaxB - (A.PosRefB + A.TempPosRefB);
			frmMaster.myNcDI.NcSatzAusfuehren("G01 B" + Value.ToString(CultureInfo.InvariantCulture) + " F50", ref ErrorCode);
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanBMax.BackgroundImage = imglCleanButtons.Images[19];
			pnlCleaning.Visible = true;
		}

        private void pnlCleanZMin_MouseClick(object sender, MouseEventArgs e)
        {
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();
			double Value;    
			
			// With A.Develop set, a fixed command is sent instead of the computed move.
			if(A.Develop)
			{
				frmMaster.myNcDI.NcSatzAusfuehren("L77 Z0", ref ErrorCode);
			}
			else
			{
				// For Z the directions are reversed: the min target is reference plus offset minus
				// PosMaxZ, and the max target is reference plus offset.
				Value=((A.PosRefZ + A.TempPosRefZ) - A.PosMaxZ);
				frmMaster.myNcDI.NcSatzAusfuehren("G01 Z" + Value.ToString(CultureInfo.InvariantCulture) + " F50", ref ErrorCode);
			}
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanZMin.BackgroundImage = imglCleanButtons.Images[9];
			pnlCleaning.Visible = true;
		}

        private void pnlCleanZMax_MouseClick(object sender, MouseEventArgs e)
        {
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();
			double Value;
			
			if(A.Develop)
			{
				frmMaster.myNcDI.NcSatzAusfuehren("G76 Z0", ref ErrorCode);
			}
			else
			{
				// Example: reference 5 and offset 1 give Z6.
				Value = (A.PosRefZ + A.TempPosRefZ);
				frmMaster.myNcDI.NcSatzAusfuehren("G01 Z" + Value.ToString(CultureInfo.InvariantCulture) + " F50", ref ErrorCode);
			}
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanZMax.BackgroundImage = imglCleanButtons.Images[11];
			pnlCleaning.Visible = true;
		}

        private void pnlCleanYMin_MouseClick(object sender, MouseEventArgs e)
        {
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();
			double Value;
			
			if(A.Develop)
			{
				frmMaster.myNcDI.NcSatzAusfuehren("G76 Y0", ref ErrorCode);
			}
			else
			{
				// Same form as the B and X minimum: the negative of reference plus offset.
				Value=-(A.PosRefY+A.TempPosRefY);
				frmMaster.myNcDI.NcSatzAusfuehren("G01 Y" + Value.ToString(CultureInfo.InvariantCulture) + " F50", ref ErrorCode);
			}
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanYMin.BackgroundImage = imglCleanButtons.Images[5];
			pnlCleaning.Visible = true;
        }

        private void pnlCleanYMax_MouseClick(object sender, MouseEventArgs e)
        {
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();
			double Value;
			
			if(A.Develop)
			{
				frmMaster.myNcDI.NcSatzAusfuehren("L77 Y0", ref ErrorCode);
			}
			else
			{
				// Example: PosMaxY 200, reference 20 and offset 0 give Y180.
				Value = A.PosMaxY - (A.PosRefY + A.TempPosRefY);
				frmMaster.myNcDI.NcSatzAusfuehren("G01 Y" + Value.ToString(CultureInfo.InvariantCulture) + " F50", ref ErrorCode);
			}
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanYMax.BackgroundImage = imglCleanButtons.Images[7];
			pnlCleaning.Visible = true;
		}

        private void pnlCleanXMin_MouseClick(object sender, MouseEventArgs e)
        {
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();
			double Value;
			
			if(A.Develop)
			{
				frmMaster.myNcDI.NcSatzAusfuehren("G76 X0", ref ErrorCode);
			}
			else
			{
				// Example: reference 15 and offset 0 give X-15.
				Value=-(A.PosRefX+A.TempPosRefX);
				frmMaster.myNcDI.NcSatzAusfuehren("G01 X" + Value.ToString(CultureInfo.InvariantCulture) + " F50", ref ErrorCode);	
			}
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanXMin.BackgroundImage = imglCleanButtons.Images[1];
			pnlCleaning.Visible = true;
        }

        private void pnlCleanXMax_MouseClick(object sender, MouseEventArgs e)
        {
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();
			double Value;
			
			if(A.Develop)
			{
				frmMaster.myNcDI.NcSatzAusfuehren("L77 X0", ref ErrorCode);
			}
			else
			{
				// Example: PosMaxX 300, reference 15 and offset 5 give X280.
				Value = A.PosMaxX - (A.PosRefX+A.TempPosRefX);
				frmMaster.myNcDI.NcSatzAusfuehren("G01 X" + Value.ToString(CultureInfo.InvariantCulture) + " F50", ref ErrorCode);
			}
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanXMax.BackgroundImage = imglCleanButtons.Images[3];
			pnlCleaning.Visible = true;
        }

        private void pnlCleanUMin_MouseClick(object sender, MouseEventArgs e)
        {
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();

			// U uses the fixed target 0 and has no develop branch.
			frmMaster.myNcDI.NcSatzAusfuehren("G01 U0 F50", ref ErrorCode);
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanUMin.BackgroundImage = imglCleanButtons.Images[13];
			pnlCleaning.Visible = true;
		}

        private void pnlCleanUMax_MouseClick(object sender, MouseEventArgs e)
        {
			pnlCleaning.Visible = false;
			IndefiniteMovementStart();

			// U uses fixed targets of 0 and 180 rather than values from A.
			frmMaster.myNcDI.NcSatzAusfuehren("G01 U180 F50", ref ErrorCode);
			IndefiniteMovementStop();
			ResetCleaningButtons();
			pnlCleanUMax.BackgroundImage = imglCleanButtons.Images[15];
			pnlCleaning.Visible = true;
        }

        private void btnUtilBack_Click(object sender, EventArgs e)
        {
			// Mirrors btnBack_Click for the utilities menu and restores the main background.
			pnlUtilitiesMenu.Visible = false;
			this.BackgroundImage = picMainBackGround.InitialImage;
			pnlStartScreen.Visible = true;
			pnlShutDown.Enabled = true;
			pnlInfo.Enabled = true;
			// Focusing btnUtilities raises btnUtilities_Enter, which shows its Hi image.
			btnUtilities.Focus();
        }

        private void pnlUtilSpindle_Click(object sender, EventArgs e)
        {
			pnlUtilitiesMenu.Visible = false;
			// The Spindle button is lit (index 13) and Toolbox and Cleaning are dimmed (14 and 16)
			// before the spindle screen opens.
			pnlUtilToolbox.BackgroundImage = imglMenuButtons.Images[14];
			pnlUtilCleaning.BackgroundImage = imglMenuButtons.Images[16];
			pnlUtilSpindle.BackgroundImage = imglMenuButtons.Images[13];
			// Bit 4 of RelaisWort picks the chuck button image. The same bit decides in
			// pnlOpenCloseChuck_MouseClick which command is sent.
			if ((int) (A.RelaisWort & 4) == 0)
			{
		        pnlOpenCloseChuck.BackgroundImage = imglMenuButtons.Images[7];
			}
			else
			{
				pnlOpenCloseChuck.BackgroundImage = imglMenuButtons.Images[6];
			}
			// pnlSpindle shares its spot with the hidden utilities menu.
			pnlSpindle.Visible = true;
		}

        private void btnToolboxBack_MouseClick(object sender, MouseEventArgs e)
        {
			pnlToolbox.Visible = false;
			pnlUtilitiesMenu.Visible = true;
			// Focus goes back to the menu button that opened the toolbox screen.
			pnlUtilToolbox.Focus();
		}

        private void pnlToolsMenu_MouseClick(object sender, MouseEventArgs e)
        {
			pnlToolbox.Visible = false;
			// Refreshes the tool panels before the grid is shown.
			UpdateToolFrame(3);
			pnlTools.Visible = true;
		}

		private void pnlUtilToolbox_MouseClick(object sender, MouseEventArgs e)
        {
			pnlUtilitiesMenu.Visible = false;
			// The Toolbox button is lit (15) and the other two are dimmed.
			pnlUtilToolbox.BackgroundImage = imglMenuButtons.Images[15];
			pnlUtilCleaning.BackgroundImage = imglMenuButtons.Images[16];
			pnlUtilSpindle.BackgroundImage = imglMenuButtons.Images[12];

			// Bit 8 of RelaisWort picks the toolbox button image.
			if ((int) (A.RelaisWort & 8) == 0)
			{
				pnlOpenCloseToolbox.BackgroundImage = imglMenuButtons.Images[11];
			}
			else
			{
				pnlOpenCloseToolbox.BackgroundImage = imglMenuButtons.Images[10];
			}
			// The toolbox screen opens with the image that matches bit 8. The click handler of
			// that button decides by PosIstW instead.
			pnlToolbox.Visible = true;
		}

		private void pnlUtilCleaning_MouseClick(object sender, MouseEventArgs e)
        {
			pnlUtilitiesMenu.Visible = false;
			pnlUtilToolbox.BackgroundImage = imglMenuButtons.Images[14];
			pnlUtilCleaning.BackgroundImage = imglMenuButtons.Images[17];
			pnlUtilSpindle.BackgroundImage = imglMenuButtons.Images[12];
			// All cleaning buttons start dim each time the screen opens.
			ResetCleaningButtons();
			pnlCleaning.Visible = true;
		}

		private void pnlOpenCloseToolbox_MouseClick(object sender, MouseEventArgs e)
        {
			int TempErrorCode = 0;

            pnlToolbox.Visible = false;
			IndefiniteMovementStart();
			// Sends C1 when PosIstW is 0 and C0 otherwise, and swaps the button image to match.
			if (A.PosIstW == 0)
			{
				// Index 10 and index 11 swap places with each tap, matching the block sent.
				pnlOpenCloseToolbox.BackgroundImage = imglMenuButtons.Images[10];
				frmMaster.myNcDI.NcSatzAusfuehren("M06 C1", ref TempErrorCode);
			}
			else
			{
				pnlOpenCloseToolbox.BackgroundImage = imglMenuButtons.Images[11];
				frmMaster.myNcDI.NcSatzAusfuehren("M06 C0", ref TempErrorCode);
			}
			IndefiniteMovementStop();
			// The toolbox screen is hidden during the command and shown again here.
			pnlToolbox.Visible = true;
		}
		
		private void pnlOpenCloseChuck_MouseClick(object sender, MouseEventArgs e)
        {
			int TempErrorCode = 0;

            pnlSpindle.Visible = false;
			IndefiniteMovementStart();
			// Sends O3.0 when bit 4 of RelaisWort is clear and O3.1 when it is set.
			if ((int) (A.RelaisWort & 4) == 0)
			{
				pnlOpenCloseChuck.BackgroundImage = imglMenuButtons.Images[6];
				frmMaster.myNcDI.NcSatzAusfuehren("M10 O3.0", ref TempErrorCode);
			}
			else
			{
				pnlOpenCloseChuck.BackgroundImage = imglMenuButtons.Images[7];
				frmMaster.myNcDI.NcSatzAusfuehren("M10 O3.1", ref TempErrorCode);
			}
			IndefiniteMovementStop();
			// The spindle screen is shown again after the command, with the swapped image.
			pnlSpindle.Visible = true;
        }

        private void btnSpindleBack_MouseClick(object sender, MouseEventArgs e)
        {
			pnlSpindle.Visible = false;
			pnlUtilitiesMenu.Visible = true;
			// Focus goes back to the Spindle button of the utilities menu.
			pnlUtilSpindle.Focus();
		}
		
		private void pnlInfo_MouseClick(object sender, MouseEventArgs e)
		{
			OUTM.frmSystemInfo localSysInfo;
			localSysInfo = new OUTM.frmSystemInfo();
			// ShowDialog returns only when the system info window closes, so the touch screen
			// takes no input until then.
			localSysInfo.ShowDialog();
		}
		
		/// <summary>
		/// Without Mag7 this panel is labelled Tool 6 and sends T6. pnlTool9 and pnlTool10 send T7
		/// and T8 in the same way.
		/// </summary>
		private void pnlTool8_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;
			// Ten-panel layout: this panel is labelled Tool 6.
			frmMaster.myNcDI.NcSatzAusfuehren("M06 T6", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}
		
		private void pnlTool9_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;
			// Sends T7 for the panel labelled Tool 7.
			frmMaster.myNcDI.NcSatzAusfuehren("M06 T7", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}
		
		private void pnlTool10_MouseClick(object sender, MouseEventArgs e)
        {
            pnlTools.Visible = false;
			IndefiniteMovementStart();

			int TempErrorCode = 0;
			// Sends T8 for the panel labelled Tool 8.
			frmMaster.myNcDI.NcSatzAusfuehren("M06 T8", ref TempErrorCode);
			IndefiniteMovementStop();
			UpdateToolFrame(3);
		}

		private void frmTouchScreen_Neu_FormClosing(object sender, FormClosingEventArgs e)
		{		
		}

		protected override void Dispose(bool disposing)
		{
			// components owns the image lists and timers built with it in InitializeComponent, so
			// disposing it frees them too.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds every control with fixed positions and sizes and wires its events. Templates,
		/// image holders and several screens start hidden or outside the 800 x 600 area, and every
		/// control on the execution panel is wired to the cancel handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTouchScreen_Neu));
			this.pnlFileLoad = new System.Windows.Forms.Panel();
			this.pnlVerticalScrollBar = new System.Windows.Forms.Panel();
			this.pnlVerticalScrollBarSlider = new System.Windows.Forms.Panel();
			this.btnScrollVerticalDown = new System.Windows.Forms.Button();
			this.btnScrollVerticalUp = new System.Windows.Forms.Button();
			this.btnExecute = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.picFileList = new System.Windows.Forms.PictureBox();
			this.pnlStartScreen = new System.Windows.Forms.Panel();
			this.btnUtilities = new System.Windows.Forms.Button();
			this.btnFiles = new System.Windows.Forms.Button();
			this.pnlShutDown = new System.Windows.Forms.Panel();
			this.pnlListBoxEntryDefault = new System.Windows.Forms.Panel();
			this.lblListBoxEntryDefault = new System.Windows.Forms.Label();
			this.pnlExecute = new System.Windows.Forms.Panel();
			this.lblExecute = new System.Windows.Forms.Label();
			this.lblFileName = new System.Windows.Forms.Label();
			this.pnlProgressBar = new System.Windows.Forms.Panel();
			this.pnlProgressBarSlider = new System.Windows.Forms.Panel();
			this.btnCancelExecution = new System.Windows.Forms.Button();
			this.picBusyCursor = new System.Windows.Forms.PictureBox();
			this.pnlTools = new System.Windows.Forms.Panel();
			this.pnlPutDownTool = new System.Windows.Forms.Panel();
			this.btnToolsBack = new System.Windows.Forms.Button();
			this.pnlToolsToolBox = new System.Windows.Forms.Panel();
			this.pnlTool10 = new System.Windows.Forms.Panel();
			this.lblTool10 = new System.Windows.Forms.Label();
			this.pnlTool9 = new System.Windows.Forms.Panel();
			this.lblTool9 = new System.Windows.Forms.Label();
			this.pnlTool8 = new System.Windows.Forms.Panel();
			this.lblTool8 = new System.Windows.Forms.Label();
			this.pnlTool7 = new System.Windows.Forms.Panel();
			this.lblTool7 = new System.Windows.Forms.Label();
			this.pnlTool6 = new System.Windows.Forms.Panel();
			this.lblTool6 = new System.Windows.Forms.Label();
			this.pnlToolMeasure = new System.Windows.Forms.Panel();
			this.lblToolMeasure = new System.Windows.Forms.Label();
			this.pnlTool5 = new System.Windows.Forms.Panel();
			this.lblTool5 = new System.Windows.Forms.Label();
			this.pnlTool4 = new System.Windows.Forms.Panel();
			this.lblTool4 = new System.Windows.Forms.Label();
			this.pnlTool3 = new System.Windows.Forms.Panel();
			this.lblTool3 = new System.Windows.Forms.Label();
			this.pnlTool2 = new System.Windows.Forms.Panel();
			this.lblTool2 = new System.Windows.Forms.Label();
			this.pnlTool1 = new System.Windows.Forms.Panel();
			this.lblTool1 = new System.Windows.Forms.Label();
			this.pnlCleaning = new System.Windows.Forms.Panel();
			this.pnlCleaningBackground = new System.Windows.Forms.Panel();
			this.pnlCleanZMin = new System.Windows.Forms.Panel();
			this.pnlCleanZMax = new System.Windows.Forms.Panel();
			this.pnlCleanUMax = new System.Windows.Forms.Panel();
			this.pnlCleanUMin = new System.Windows.Forms.Panel();
			this.pnlCleanBMax = new System.Windows.Forms.Panel();
			this.pnlCleanBMin = new System.Windows.Forms.Panel();
			this.pnlCleanYMax = new System.Windows.Forms.Panel();
			this.pnlCleanYMin = new System.Windows.Forms.Panel();
			this.pnlCleanXMax = new System.Windows.Forms.Panel();
			this.pnlCleanXMin = new System.Windows.Forms.Panel();
			this.btnCleanBack = new System.Windows.Forms.Button();
			this.imglBusyCursor = new System.Windows.Forms.ImageList(this.components);
			this.tmrBusyCursor = new System.Windows.Forms.Timer(this.components);
			this.tmrIndefinite = new System.Windows.Forms.Timer(this.components);
			this.imgToolButtons = new System.Windows.Forms.ImageList(this.components);
			this.pnlDefaultButton = new System.Windows.Forms.Panel();
			this.lblPnlDefaultButton = new System.Windows.Forms.Label();
			this.imglCleanButtons = new System.Windows.Forms.ImageList(this.components);
			this.pnlUtilitiesMenu = new System.Windows.Forms.Panel();
			this.btnUtilBack = new System.Windows.Forms.Button();
			this.pnlUtilCleaning = new System.Windows.Forms.Panel();
			this.pnlUtilToolbox = new System.Windows.Forms.Panel();
			this.pnlUtilSpindle = new System.Windows.Forms.Panel();
			this.imglMenuButtons = new System.Windows.Forms.ImageList(this.components);
			this.pnlSpindle = new System.Windows.Forms.Panel();
			this.btnSpindleBack = new System.Windows.Forms.Button();
			this.pnlOpenCloseChuck = new System.Windows.Forms.Panel();
			this.pnlHome = new System.Windows.Forms.Panel();
			this.pnlToolbox = new System.Windows.Forms.Panel();
			this.btnToolboxBack = new System.Windows.Forms.Button();
			this.pnlOpenCloseToolbox = new System.Windows.Forms.Panel();
			this.pnlToolsMenu = new System.Windows.Forms.Panel();
			this.imglToolButtons2 = new System.Windows.Forms.ImageList(this.components);
			this.imglToolButtons3 = new System.Windows.Forms.ImageList(this.components);
			this.picMainBackGround = new System.Windows.Forms.PictureBox();
			this.picBackGround = new System.Windows.Forms.PictureBox();
			this.imglMenuButtons2 = new System.Windows.Forms.ImageList(this.components);
			this.pnlInfo = new System.Windows.Forms.Panel();
			this.pnlVersteck = new System.Windows.Forms.Panel();
			this.pnlFileLoad.SuspendLayout();
			this.pnlVerticalScrollBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picFileList)).BeginInit();
			this.pnlStartScreen.SuspendLayout();
			this.pnlExecute.SuspendLayout();
			this.pnlProgressBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBusyCursor)).BeginInit();
			this.pnlTools.SuspendLayout();
			this.pnlToolsToolBox.SuspendLayout();
			this.pnlTool10.SuspendLayout();
			this.pnlTool9.SuspendLayout();
			this.pnlTool8.SuspendLayout();
			this.pnlTool7.SuspendLayout();
			this.pnlTool6.SuspendLayout();
			this.pnlToolMeasure.SuspendLayout();
			this.pnlTool5.SuspendLayout();
			this.pnlTool4.SuspendLayout();
			this.pnlTool3.SuspendLayout();
			this.pnlTool2.SuspendLayout();
			this.pnlTool1.SuspendLayout();
			this.pnlCleaning.SuspendLayout();
			this.pnlCleaningBackground.SuspendLayout();
			this.pnlDefaultButton.SuspendLayout();
			this.pnlUtilitiesMenu.SuspendLayout();
			this.pnlSpindle.SuspendLayout();
			this.pnlToolbox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picMainBackGround)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picBackGround)).BeginInit();
			this.SuspendLayout();
			// 
			// pnlFileLoad
			// 
			this.pnlFileLoad.BackColor = System.Drawing.Color.Transparent;
			this.pnlFileLoad.CausesValidation = false;
			this.pnlFileLoad.Controls.Add(this.pnlVerticalScrollBar);
			this.pnlFileLoad.Controls.Add(this.btnScrollVerticalDown);
			this.pnlFileLoad.Controls.Add(this.btnScrollVerticalUp);
			this.pnlFileLoad.Controls.Add(this.btnExecute);
			this.pnlFileLoad.Controls.Add(this.btnBack);
			this.pnlFileLoad.Controls.Add(this.picFileList);
			this.pnlFileLoad.Location = new System.Drawing.Point(0, 0);
			this.pnlFileLoad.Name = "pnlFileLoad";
			this.pnlFileLoad.Size = new System.Drawing.Size(356, 482);
			this.pnlFileLoad.TabIndex = 0;
			this.pnlFileLoad.Visible = false;
			// 
			// pnlVerticalScrollBar
			// 
			this.pnlVerticalScrollBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlVerticalScrollBar.BackgroundImage")));
			this.pnlVerticalScrollBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlVerticalScrollBar.Controls.Add(this.pnlVerticalScrollBarSlider);
			this.pnlVerticalScrollBar.Location = new System.Drawing.Point(299, 76);
			this.pnlVerticalScrollBar.Name = "pnlVerticalScrollBar";
			this.pnlVerticalScrollBar.Size = new System.Drawing.Size(36, 283);
			this.pnlVerticalScrollBar.TabIndex = 10;
			this.pnlVerticalScrollBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlVerticalScrollBar_MouseClick);
			// 
			// pnlVerticalScrollBarSlider
			// 
			this.pnlVerticalScrollBarSlider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlVerticalScrollBarSlider.BackgroundImage")));
			this.pnlVerticalScrollBarSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlVerticalScrollBarSlider.Location = new System.Drawing.Point(0, 0);
			this.pnlVerticalScrollBarSlider.Name = "pnlVerticalScrollBarSlider";
			this.pnlVerticalScrollBarSlider.Size = new System.Drawing.Size(36, 33);
			this.pnlVerticalScrollBarSlider.TabIndex = 0;
			// 
			// btnScrollVerticalDown
			// 
			this.btnScrollVerticalDown.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScrollVerticalDown.BackgroundImage")));
			this.btnScrollVerticalDown.FlatAppearance.BorderSize = 0;
			this.btnScrollVerticalDown.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnScrollVerticalDown.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnScrollVerticalDown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnScrollVerticalDown.Location = new System.Drawing.Point(281, 358);
			this.btnScrollVerticalDown.Name = "btnScrollVerticalDown";
			this.btnScrollVerticalDown.Size = new System.Drawing.Size(76, 76);
			this.btnScrollVerticalDown.TabIndex = 9;
			this.btnScrollVerticalDown.UseVisualStyleBackColor = true;
			this.btnScrollVerticalDown.Click += new System.EventHandler(this.btnScrollVerticalDown_Click);
			this.btnScrollVerticalDown.Leave += new System.EventHandler(this.btnScrollVerticalDown_Leave);
			this.btnScrollVerticalDown.Enter += new System.EventHandler(this.btnScrollVerticalDown_Enter);
			// 
			// btnScrollVerticalUp
			// 
			this.btnScrollVerticalUp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScrollVerticalUp.BackgroundImage")));
			this.btnScrollVerticalUp.FlatAppearance.BorderSize = 0;
			this.btnScrollVerticalUp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnScrollVerticalUp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnScrollVerticalUp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnScrollVerticalUp.Location = new System.Drawing.Point(281, 0);
			this.btnScrollVerticalUp.Name = "btnScrollVerticalUp";
			this.btnScrollVerticalUp.Size = new System.Drawing.Size(76, 76);
			this.btnScrollVerticalUp.TabIndex = 8;
			this.btnScrollVerticalUp.UseVisualStyleBackColor = true;
			this.btnScrollVerticalUp.Click += new System.EventHandler(this.btnScrollVerticalUp_Click);
			this.btnScrollVerticalUp.Leave += new System.EventHandler(this.btnScrollVerticalUp_Leave);
			this.btnScrollVerticalUp.Enter += new System.EventHandler(this.btnScrollVerticalUp_Enter);
			// 
			// btnExecute
			// 
			this.btnExecute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnExecute.BackgroundImage")));
			this.btnExecute.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnExecute.FlatAppearance.BorderSize = 0;
			this.btnExecute.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnExecute.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnExecute.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnExecute.Location = new System.Drawing.Point(129, 401);
			this.btnExecute.Name = "btnExecute";
			this.btnExecute.Size = new System.Drawing.Size(76, 76);
			this.btnExecute.TabIndex = 7;
			this.btnExecute.UseVisualStyleBackColor = true;
			this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
			// 
			// btnBack
			// 
			this.btnBack.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.btnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBack.BackgroundImage")));
			this.btnBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnBack.FlatAppearance.BorderSize = 0;
			this.btnBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnBack.Location = new System.Drawing.Point(9, 401);
			this.btnBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(76, 76);
			this.btnBack.TabIndex = 6;
			this.btnBack.UseVisualStyleBackColor = true;
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// picFileList
			// 
			this.picFileList.Image = ((System.Drawing.Image)(resources.GetObject("picFileList.Image")));
			this.picFileList.Location = new System.Drawing.Point(0, 37);
			this.picFileList.Name = "picFileList";
			this.picFileList.Size = new System.Drawing.Size(275, 363);
			this.picFileList.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picFileList.TabIndex = 0;
			this.picFileList.TabStop = false;
			// 
			// pnlStartScreen
			// 
			this.pnlStartScreen.BackColor = System.Drawing.Color.Transparent;
			this.pnlStartScreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlStartScreen.BackgroundImage")));
			this.pnlStartScreen.Controls.Add(this.btnUtilities);
			this.pnlStartScreen.Controls.Add(this.btnFiles);
			this.pnlStartScreen.Location = new System.Drawing.Point(382, 37);
			this.pnlStartScreen.Name = "pnlStartScreen";
			this.pnlStartScreen.Size = new System.Drawing.Size(214, 122);
			this.pnlStartScreen.TabIndex = 5;
			this.pnlStartScreen.Visible = false;
			// 
			// btnUtilities
			// 
			this.btnUtilities.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUtilities.BackgroundImage")));
			this.btnUtilities.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnUtilities.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUtilities.Location = new System.Drawing.Point(117, 23);
			this.btnUtilities.Margin = new System.Windows.Forms.Padding(0);
			this.btnUtilities.Name = "btnUtilities";
			this.btnUtilities.Size = new System.Drawing.Size(76, 76);
			this.btnUtilities.TabIndex = 5;
			this.btnUtilities.UseVisualStyleBackColor = true;
			this.btnUtilities.Click += new System.EventHandler(this.btnUtilities_Click);
			this.btnUtilities.Leave += new System.EventHandler(this.btnUtilities_Leave);
			this.btnUtilities.Enter += new System.EventHandler(this.btnUtilities_Enter);
			// 
			// btnFiles
			// 
			this.btnFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFiles.BackgroundImage")));
			this.btnFiles.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFiles.Location = new System.Drawing.Point(21, 23);
			this.btnFiles.Margin = new System.Windows.Forms.Padding(0);
			this.btnFiles.Name = "btnFiles";
			this.btnFiles.Size = new System.Drawing.Size(76, 76);
			this.btnFiles.TabIndex = 2;
			this.btnFiles.UseVisualStyleBackColor = true;
			this.btnFiles.Click += new System.EventHandler(this.btnFiles_Click);
			this.btnFiles.Leave += new System.EventHandler(this.btnFiles_Leave);
			this.btnFiles.Enter += new System.EventHandler(this.btnFiles_Enter);
			// 
			// pnlShutDown
			// 
			this.pnlShutDown.BackColor = System.Drawing.Color.Transparent;
			this.pnlShutDown.Location = new System.Drawing.Point(669, 492);
			this.pnlShutDown.Name = "pnlShutDown";
			this.pnlShutDown.Size = new System.Drawing.Size(87, 65);
			this.pnlShutDown.TabIndex = 6;
			this.pnlShutDown.Click += new System.EventHandler(this.pnlShutDown_Click);
			// 
			// pnlListBoxEntryDefault
			// 
			this.pnlListBoxEntryDefault.BackColor = System.Drawing.Color.Transparent;
			this.pnlListBoxEntryDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlListBoxEntryDefault.BackgroundImage")));
			this.pnlListBoxEntryDefault.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlListBoxEntryDefault.Location = new System.Drawing.Point(929, 9);
			this.pnlListBoxEntryDefault.Name = "pnlListBoxEntryDefault";
			this.pnlListBoxEntryDefault.Size = new System.Drawing.Size(269, 38);
			this.pnlListBoxEntryDefault.TabIndex = 7;
			// 
			// lblListBoxEntryDefault
			// 
			this.lblListBoxEntryDefault.BackColor = System.Drawing.Color.Transparent;
			this.lblListBoxEntryDefault.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblListBoxEntryDefault.ForeColor = System.Drawing.Color.Black;
			this.lblListBoxEntryDefault.Location = new System.Drawing.Point(929, 49);
			this.lblListBoxEntryDefault.MinimumSize = new System.Drawing.Size(265, 34);
			this.lblListBoxEntryDefault.Name = "lblListBoxEntryDefault";
			this.lblListBoxEntryDefault.Size = new System.Drawing.Size(265, 34);
			this.lblListBoxEntryDefault.TabIndex = 8;
			this.lblListBoxEntryDefault.Text = "TEST";
			this.lblListBoxEntryDefault.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pnlExecute
			// 
			this.pnlExecute.BackColor = System.Drawing.Color.Transparent;
			this.pnlExecute.Controls.Add(this.lblExecute);
			this.pnlExecute.Controls.Add(this.lblFileName);
			this.pnlExecute.Controls.Add(this.pnlProgressBar);
			this.pnlExecute.Controls.Add(this.btnCancelExecution);
			this.pnlExecute.Controls.Add(this.picBusyCursor);
			this.pnlExecute.Location = new System.Drawing.Point(385, 202);
			this.pnlExecute.Name = "pnlExecute";
			this.pnlExecute.Size = new System.Drawing.Size(542, 272);
			this.pnlExecute.TabIndex = 9;
			this.pnlExecute.Visible = false;
			this.pnlExecute.Click += new System.EventHandler(this.btnCancelExecution_Click);
			// 
			// lblExecute
			// 
			this.lblExecute.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblExecute.ForeColor = System.Drawing.Color.White;
			this.lblExecute.Location = new System.Drawing.Point(82, 82);
			this.lblExecute.Name = "lblExecute";
			this.lblExecute.Size = new System.Drawing.Size(378, 20);
			this.lblExecute.TabIndex = 4;
			this.lblExecute.Text = "Executing...";
			this.lblExecute.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblExecute.Click += new System.EventHandler(this.btnCancelExecution_Click);
			// 
			// lblFileName
			// 
			this.lblFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblFileName.Location = new System.Drawing.Point(82, 147);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(378, 25);
			this.lblFileName.TabIndex = 3;
			this.lblFileName.Text = "label1";
			this.lblFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblFileName.Click += new System.EventHandler(this.btnCancelExecution_Click);
			// 
			// pnlProgressBar
			// 
			this.pnlProgressBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlProgressBar.BackgroundImage")));
			this.pnlProgressBar.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlProgressBar.Controls.Add(this.pnlProgressBarSlider);
			this.pnlProgressBar.Location = new System.Drawing.Point(82, 117);
			this.pnlProgressBar.Name = "pnlProgressBar";
			this.pnlProgressBar.Size = new System.Drawing.Size(378, 14);
			this.pnlProgressBar.TabIndex = 2;
			this.pnlProgressBar.Click += new System.EventHandler(this.btnCancelExecution_Click);
			// 
			// pnlProgressBarSlider
			// 
			this.pnlProgressBarSlider.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlProgressBarSlider.BackgroundImage")));
			this.pnlProgressBarSlider.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlProgressBarSlider.Location = new System.Drawing.Point(1, 1);
			this.pnlProgressBarSlider.Name = "pnlProgressBarSlider";
			this.pnlProgressBarSlider.Size = new System.Drawing.Size(300, 12);
			this.pnlProgressBarSlider.TabIndex = 0;
			this.pnlProgressBarSlider.Click += new System.EventHandler(this.btnCancelExecution_Click);
			// 
			// btnCancelExecution
			// 
			this.btnCancelExecution.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancelExecution.BackgroundImage")));
			this.btnCancelExecution.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCancelExecution.FlatAppearance.BorderSize = 0;
			this.btnCancelExecution.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCancelExecution.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCancelExecution.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCancelExecution.Location = new System.Drawing.Point(233, 196);
			this.btnCancelExecution.Name = "btnCancelExecution";
			this.btnCancelExecution.Size = new System.Drawing.Size(76, 76);
			this.btnCancelExecution.TabIndex = 1;
			this.btnCancelExecution.UseVisualStyleBackColor = true;
			this.btnCancelExecution.Click += new System.EventHandler(this.btnCancelExecution_Click);
			// 
			// picBusyCursor
			// 
			this.picBusyCursor.Image = ((System.Drawing.Image)(resources.GetObject("picBusyCursor.Image")));
			this.picBusyCursor.Location = new System.Drawing.Point(255, 13);
			this.picBusyCursor.Name = "picBusyCursor";
			this.picBusyCursor.Size = new System.Drawing.Size(32, 32);
			this.picBusyCursor.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.picBusyCursor.TabIndex = 0;
			this.picBusyCursor.TabStop = false;
			this.picBusyCursor.Click += new System.EventHandler(this.btnCancelExecution_Click);
			// 
			// pnlTools
			// 
			this.pnlTools.BackColor = System.Drawing.Color.Transparent;
			this.pnlTools.Controls.Add(this.pnlPutDownTool);
			this.pnlTools.Controls.Add(this.btnToolsBack);
			this.pnlTools.Controls.Add(this.pnlToolsToolBox);
			this.pnlTools.Location = new System.Drawing.Point(0, 607);
			this.pnlTools.Name = "pnlTools";
			this.pnlTools.Size = new System.Drawing.Size(300, 470);
			this.pnlTools.TabIndex = 10;
			this.pnlTools.Visible = false;
			// 
			// pnlPutDownTool
			// 
			this.pnlPutDownTool.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlPutDownTool.BackgroundImage")));
			this.pnlPutDownTool.Location = new System.Drawing.Point(175, 394);
			this.pnlPutDownTool.Name = "pnlPutDownTool";
			this.pnlPutDownTool.Size = new System.Drawing.Size(76, 76);
			this.pnlPutDownTool.TabIndex = 15;
			this.pnlPutDownTool.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlPutDownTool_MouseClick);
			// 
			// btnToolsBack
			// 
			this.btnToolsBack.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.btnToolsBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolsBack.BackgroundImage")));
			this.btnToolsBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnToolsBack.FlatAppearance.BorderSize = 0;
			this.btnToolsBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnToolsBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnToolsBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnToolsBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnToolsBack.Location = new System.Drawing.Point(49, 394);
			this.btnToolsBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnToolsBack.Name = "btnToolsBack";
			this.btnToolsBack.Size = new System.Drawing.Size(76, 76);
			this.btnToolsBack.TabIndex = 14;
			this.btnToolsBack.UseVisualStyleBackColor = true;
			this.btnToolsBack.Click += new System.EventHandler(this.btnToolsBack_Click);
			// 
			// pnlToolsToolBox
			// 
			this.pnlToolsToolBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolsToolBox.BackgroundImage")));
			this.pnlToolsToolBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlToolsToolBox.Controls.Add(this.pnlTool10);
			this.pnlToolsToolBox.Controls.Add(this.pnlTool9);
			this.pnlToolsToolBox.Controls.Add(this.pnlTool8);
			this.pnlToolsToolBox.Controls.Add(this.pnlTool7);
			this.pnlToolsToolBox.Controls.Add(this.pnlTool6);
			this.pnlToolsToolBox.Controls.Add(this.pnlToolMeasure);
			this.pnlToolsToolBox.Controls.Add(this.pnlTool5);
			this.pnlToolsToolBox.Controls.Add(this.pnlTool4);
			this.pnlToolsToolBox.Controls.Add(this.pnlTool3);
			this.pnlToolsToolBox.Controls.Add(this.pnlTool2);
			this.pnlToolsToolBox.Controls.Add(this.pnlTool1);
			this.pnlToolsToolBox.Location = new System.Drawing.Point(0, 0);
			this.pnlToolsToolBox.Name = "pnlToolsToolBox";
			this.pnlToolsToolBox.Size = new System.Drawing.Size(300, 394);
			this.pnlToolsToolBox.TabIndex = 8;
			// 
			// pnlTool10
			// 
			this.pnlTool10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool10.BackgroundImage")));
			this.pnlTool10.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool10.Controls.Add(this.lblTool10);
			this.pnlTool10.Location = new System.Drawing.Point(206, 206);
			this.pnlTool10.Name = "pnlTool10";
			this.pnlTool10.Size = new System.Drawing.Size(75, 75);
			this.pnlTool10.TabIndex = 10;
			this.pnlTool10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool10_MouseClick);
			// 
			// lblTool10
			// 
			this.lblTool10.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool10.Location = new System.Drawing.Point(0, 52);
			this.lblTool10.Name = "lblTool10";
			this.lblTool10.Size = new System.Drawing.Size(75, 22);
			this.lblTool10.TabIndex = 0;
			this.lblTool10.Text = "Tool 8";
			this.lblTool10.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool10.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool10_MouseClick);
			// 
			// pnlTool9
			// 
			this.pnlTool9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool9.BackgroundImage")));
			this.pnlTool9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool9.Controls.Add(this.lblTool9);
			this.pnlTool9.Location = new System.Drawing.Point(112, 206);
			this.pnlTool9.Name = "pnlTool9";
			this.pnlTool9.Size = new System.Drawing.Size(75, 75);
			this.pnlTool9.TabIndex = 9;
			this.pnlTool9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool9_MouseClick);
			// 
			// lblTool9
			// 
			this.lblTool9.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool9.Location = new System.Drawing.Point(0, 52);
			this.lblTool9.Name = "lblTool9";
			this.lblTool9.Size = new System.Drawing.Size(75, 22);
			this.lblTool9.TabIndex = 1;
			this.lblTool9.Text = "Tool 7";
			this.lblTool9.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool9_MouseClick);
			// 
			// pnlTool8
			// 
			this.pnlTool8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool8.BackgroundImage")));
			this.pnlTool8.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool8.Controls.Add(this.lblTool8);
			this.pnlTool8.Location = new System.Drawing.Point(18, 206);
			this.pnlTool8.Name = "pnlTool8";
			this.pnlTool8.Size = new System.Drawing.Size(75, 75);
			this.pnlTool8.TabIndex = 8;
			this.pnlTool8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool8_MouseClick);
			// 
			// lblTool8
			// 
			this.lblTool8.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool8.Location = new System.Drawing.Point(0, 52);
			this.lblTool8.Name = "lblTool8";
			this.lblTool8.Size = new System.Drawing.Size(75, 22);
			this.lblTool8.TabIndex = 1;
			this.lblTool8.Text = "Tool 6";
			this.lblTool8.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool8.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool8_MouseClick);
			// 
			// pnlTool7
			// 
			this.pnlTool7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool7.BackgroundImage")));
			this.pnlTool7.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool7.Controls.Add(this.lblTool7);
			this.pnlTool7.Location = new System.Drawing.Point(180, 300);
			this.pnlTool7.Name = "pnlTool7";
			this.pnlTool7.Size = new System.Drawing.Size(102, 76);
			this.pnlTool7.TabIndex = 7;
			this.pnlTool7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool7_MouseClick);
			// 
			// lblTool7
			// 
			this.lblTool7.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool7.Location = new System.Drawing.Point(0, 52);
			this.lblTool7.Name = "lblTool7";
			this.lblTool7.Size = new System.Drawing.Size(102, 22);
			this.lblTool7.TabIndex = 1;
			this.lblTool7.Text = "Tool 10";
			this.lblTool7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool7_MouseClick);
			// 
			// pnlTool6
			// 
			this.pnlTool6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool6.BackgroundImage")));
			this.pnlTool6.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool6.Controls.Add(this.lblTool6);
			this.pnlTool6.Location = new System.Drawing.Point(18, 300);
			this.pnlTool6.Name = "pnlTool6";
			this.pnlTool6.Size = new System.Drawing.Size(102, 76);
			this.pnlTool6.TabIndex = 6;
			this.pnlTool6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool6_MouseClick);
			// 
			// lblTool6
			// 
			this.lblTool6.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool6.Location = new System.Drawing.Point(0, 52);
			this.lblTool6.Name = "lblTool6";
			this.lblTool6.Size = new System.Drawing.Size(102, 22);
			this.lblTool6.TabIndex = 1;
			this.lblTool6.Text = "Tool 9";
			this.lblTool6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool6_MouseClick);
			// 
			// pnlToolMeasure
			// 
			this.pnlToolMeasure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolMeasure.BackgroundImage")));
			this.pnlToolMeasure.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlToolMeasure.Controls.Add(this.lblToolMeasure);
			this.pnlToolMeasure.Location = new System.Drawing.Point(112, 112);
			this.pnlToolMeasure.Name = "pnlToolMeasure";
			this.pnlToolMeasure.Size = new System.Drawing.Size(75, 75);
			this.pnlToolMeasure.TabIndex = 5;
			this.pnlToolMeasure.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlToolMeasure_MouseClick);
			// 
			// lblToolMeasure
			// 
			this.lblToolMeasure.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblToolMeasure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblToolMeasure.Location = new System.Drawing.Point(0, 52);
			this.lblToolMeasure.Name = "lblToolMeasure";
			this.lblToolMeasure.Size = new System.Drawing.Size(75, 22);
			this.lblToolMeasure.TabIndex = 1;
			this.lblToolMeasure.Text = "Measure";
			this.lblToolMeasure.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblToolMeasure.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlToolMeasure_MouseClick);
			// 
			// pnlTool5
			// 
			this.pnlTool5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool5.BackgroundImage")));
			this.pnlTool5.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool5.Controls.Add(this.lblTool5);
			this.pnlTool5.Location = new System.Drawing.Point(206, 112);
			this.pnlTool5.Name = "pnlTool5";
			this.pnlTool5.Size = new System.Drawing.Size(75, 75);
			this.pnlTool5.TabIndex = 4;
			this.pnlTool5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool5_MouseClick);
			// 
			// lblTool5
			// 
			this.lblTool5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool5.Location = new System.Drawing.Point(0, 52);
			this.lblTool5.Name = "lblTool5";
			this.lblTool5.Size = new System.Drawing.Size(75, 22);
			this.lblTool5.TabIndex = 1;
			this.lblTool5.Text = "Tool 5";
			this.lblTool5.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool5_MouseClick);
			// 
			// pnlTool4
			// 
			this.pnlTool4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool4.BackgroundImage")));
			this.pnlTool4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool4.Controls.Add(this.lblTool4);
			this.pnlTool4.Location = new System.Drawing.Point(18, 112);
			this.pnlTool4.Name = "pnlTool4";
			this.pnlTool4.Size = new System.Drawing.Size(75, 75);
			this.pnlTool4.TabIndex = 3;
			this.pnlTool4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool4_MouseClick);
			// 
			// lblTool4
			// 
			this.lblTool4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool4.Location = new System.Drawing.Point(0, 52);
			this.lblTool4.Name = "lblTool4";
			this.lblTool4.Size = new System.Drawing.Size(75, 22);
			this.lblTool4.TabIndex = 1;
			this.lblTool4.Text = "Tool 4";
			this.lblTool4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool4_MouseClick);
			// 
			// pnlTool3
			// 
			this.pnlTool3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool3.BackgroundImage")));
			this.pnlTool3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool3.Controls.Add(this.lblTool3);
			this.pnlTool3.Location = new System.Drawing.Point(206, 18);
			this.pnlTool3.Name = "pnlTool3";
			this.pnlTool3.Size = new System.Drawing.Size(75, 75);
			this.pnlTool3.TabIndex = 2;
			this.pnlTool3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool3_MouseClick);
			// 
			// lblTool3
			// 
			this.lblTool3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool3.Location = new System.Drawing.Point(0, 52);
			this.lblTool3.Name = "lblTool3";
			this.lblTool3.Size = new System.Drawing.Size(75, 22);
			this.lblTool3.TabIndex = 0;
			this.lblTool3.Text = "Tool 3";
			this.lblTool3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool3_MouseClick);
			// 
			// pnlTool2
			// 
			this.pnlTool2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool2.BackgroundImage")));
			this.pnlTool2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool2.Controls.Add(this.lblTool2);
			this.pnlTool2.Location = new System.Drawing.Point(112, 18);
			this.pnlTool2.Name = "pnlTool2";
			this.pnlTool2.Size = new System.Drawing.Size(75, 75);
			this.pnlTool2.TabIndex = 1;
			this.pnlTool2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool2_MouseClick);
			// 
			// lblTool2
			// 
			this.lblTool2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool2.Location = new System.Drawing.Point(0, 52);
			this.lblTool2.Name = "lblTool2";
			this.lblTool2.Size = new System.Drawing.Size(75, 22);
			this.lblTool2.TabIndex = 1;
			this.lblTool2.Text = "Tool 2";
			this.lblTool2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool2_MouseClick);
			// 
			// pnlTool1
			// 
			this.pnlTool1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlTool1.BackgroundImage")));
			this.pnlTool1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlTool1.Controls.Add(this.lblTool1);
			this.pnlTool1.Location = new System.Drawing.Point(18, 18);
			this.pnlTool1.Name = "pnlTool1";
			this.pnlTool1.Size = new System.Drawing.Size(75, 75);
			this.pnlTool1.TabIndex = 0;
			this.pnlTool1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool1_MouseClick);
			// 
			// lblTool1
			// 
			this.lblTool1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTool1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblTool1.Location = new System.Drawing.Point(0, 52);
			this.lblTool1.Name = "lblTool1";
			this.lblTool1.Size = new System.Drawing.Size(75, 22);
			this.lblTool1.TabIndex = 1;
			this.lblTool1.Text = "Tool 1";
			this.lblTool1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.lblTool1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlTool1_MouseClick);
			// 
			// pnlCleaning
			// 
			this.pnlCleaning.BackColor = System.Drawing.Color.Transparent;
			this.pnlCleaning.Controls.Add(this.pnlCleaningBackground);
			this.pnlCleaning.Controls.Add(this.btnCleanBack);
			this.pnlCleaning.Location = new System.Drawing.Point(941, 112);
			this.pnlCleaning.Name = "pnlCleaning";
			this.pnlCleaning.Size = new System.Drawing.Size(558, 446);
			this.pnlCleaning.TabIndex = 11;
			this.pnlCleaning.Visible = false;
			// 
			// pnlCleaningBackground
			// 
			this.pnlCleaningBackground.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleaningBackground.BackgroundImage")));
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanZMin);
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanZMax);
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanUMax);
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanUMin);
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanBMax);
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanBMin);
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanYMax);
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanYMin);
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanXMax);
			this.pnlCleaningBackground.Controls.Add(this.pnlCleanXMin);
			this.pnlCleaningBackground.Location = new System.Drawing.Point(0, 3);
			this.pnlCleaningBackground.Name = "pnlCleaningBackground";
			this.pnlCleaningBackground.Size = new System.Drawing.Size(558, 342);
			this.pnlCleaningBackground.TabIndex = 14;
			// 
			// pnlCleanZMin
			// 
			this.pnlCleanZMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanZMin.BackgroundImage")));
			this.pnlCleanZMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanZMin.Location = new System.Drawing.Point(223, 275);
			this.pnlCleanZMin.Name = "pnlCleanZMin";
			this.pnlCleanZMin.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanZMin.TabIndex = 9;
			this.pnlCleanZMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanZMin_MouseClick);
			// 
			// pnlCleanZMax
			// 
			this.pnlCleanZMax.BackColor = System.Drawing.Color.Transparent;
			this.pnlCleanZMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanZMax.BackgroundImage")));
			this.pnlCleanZMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanZMax.Location = new System.Drawing.Point(221, -8);
			this.pnlCleanZMax.Name = "pnlCleanZMax";
			this.pnlCleanZMax.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanZMax.TabIndex = 8;
			this.pnlCleanZMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanZMax_MouseClick);
			// 
			// pnlCleanUMax
			// 
			this.pnlCleanUMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanUMax.BackgroundImage")));
			this.pnlCleanUMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanUMax.Location = new System.Drawing.Point(432, 155);
			this.pnlCleanUMax.Name = "pnlCleanUMax";
			this.pnlCleanUMax.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanUMax.TabIndex = 7;
			this.pnlCleanUMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanUMax_MouseClick);
			// 
			// pnlCleanUMin
			// 
			this.pnlCleanUMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanUMin.BackgroundImage")));
			this.pnlCleanUMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanUMin.Location = new System.Drawing.Point(345, 254);
			this.pnlCleanUMin.Name = "pnlCleanUMin";
			this.pnlCleanUMin.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanUMin.TabIndex = 6;
			this.pnlCleanUMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanUMin_MouseClick);
			// 
			// pnlCleanBMax
			// 
			this.pnlCleanBMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanBMax.BackgroundImage")));
			this.pnlCleanBMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanBMax.Location = new System.Drawing.Point(331, 68);
			this.pnlCleanBMax.Name = "pnlCleanBMax";
			this.pnlCleanBMax.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanBMax.TabIndex = 5;
			this.pnlCleanBMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanBMax_MouseClick);
			// 
			// pnlCleanBMin
			// 
			this.pnlCleanBMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanBMin.BackgroundImage")));
			this.pnlCleanBMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanBMin.Location = new System.Drawing.Point(113, 70);
			this.pnlCleanBMin.Name = "pnlCleanBMin";
			this.pnlCleanBMin.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanBMin.TabIndex = 4;
			this.pnlCleanBMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanBMin_MouseClick);
			// 
			// pnlCleanYMax
			// 
			this.pnlCleanYMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanYMax.BackgroundImage")));
			this.pnlCleanYMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanYMax.Location = new System.Drawing.Point(107, 263);
			this.pnlCleanYMax.Name = "pnlCleanYMax";
			this.pnlCleanYMax.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanYMax.TabIndex = 3;
			this.pnlCleanYMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanYMax_MouseClick);
			// 
			// pnlCleanYMin
			// 
			this.pnlCleanYMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanYMin.BackgroundImage")));
			this.pnlCleanYMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanYMin.Location = new System.Drawing.Point(322, 172);
			this.pnlCleanYMin.Name = "pnlCleanYMin";
			this.pnlCleanYMin.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanYMin.TabIndex = 2;
			this.pnlCleanYMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanYMin_MouseClick);
			// 
			// pnlCleanXMax
			// 
			this.pnlCleanXMax.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanXMax.BackgroundImage")));
			this.pnlCleanXMax.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanXMax.Location = new System.Drawing.Point(479, 237);
			this.pnlCleanXMax.Name = "pnlCleanXMax";
			this.pnlCleanXMax.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanXMax.TabIndex = 1;
			this.pnlCleanXMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanXMax_MouseClick);
			// 
			// pnlCleanXMin
			// 
			this.pnlCleanXMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlCleanXMin.BackgroundImage")));
			this.pnlCleanXMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.pnlCleanXMin.Location = new System.Drawing.Point(3, 237);
			this.pnlCleanXMin.Name = "pnlCleanXMin";
			this.pnlCleanXMin.Size = new System.Drawing.Size(76, 76);
			this.pnlCleanXMin.TabIndex = 0;
			this.pnlCleanXMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlCleanXMin_MouseClick);
			// 
			// btnCleanBack
			// 
			this.btnCleanBack.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.btnCleanBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCleanBack.BackgroundImage")));
			this.btnCleanBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnCleanBack.FlatAppearance.BorderSize = 0;
			this.btnCleanBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnCleanBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnCleanBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnCleanBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnCleanBack.Location = new System.Drawing.Point(241, 370);
			this.btnCleanBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnCleanBack.Name = "btnCleanBack";
			this.btnCleanBack.Size = new System.Drawing.Size(76, 76);
			this.btnCleanBack.TabIndex = 13;
			this.btnCleanBack.UseVisualStyleBackColor = true;
			this.btnCleanBack.Click += new System.EventHandler(this.btnCleanBack_Click);
			// 
			// imglBusyCursor
			// 
			this.imglBusyCursor.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglBusyCursor.ImageStream")));
			this.imglBusyCursor.TransparentColor = System.Drawing.Color.Transparent;
			this.imglBusyCursor.Images.SetKeyName(0, "Busy_0.gif");
			this.imglBusyCursor.Images.SetKeyName(1, "Busy_1.gif");
			this.imglBusyCursor.Images.SetKeyName(2, "Busy_2.gif");
			this.imglBusyCursor.Images.SetKeyName(3, "Busy_3.gif");
			this.imglBusyCursor.Images.SetKeyName(4, "Busy_4.gif");
			this.imglBusyCursor.Images.SetKeyName(5, "Busy_5.gif");
			this.imglBusyCursor.Images.SetKeyName(6, "Busy_6.gif");
			this.imglBusyCursor.Images.SetKeyName(7, "Busy_7.gif");
			this.imglBusyCursor.Images.SetKeyName(8, "Busy_8.gif");
			this.imglBusyCursor.Images.SetKeyName(9, "Busy_9.gif");
			this.imglBusyCursor.Images.SetKeyName(10, "Busy_10.gif");
			this.imglBusyCursor.Images.SetKeyName(11, "Busy_11.gif");
			// 
			// tmrBusyCursor
			// 
			this.tmrBusyCursor.Interval = 250;
			this.tmrBusyCursor.Tick += new System.EventHandler(this.tmrBusyCursor_Tick);
			// 
			// tmrIndefinite
			// 
			this.tmrIndefinite.Interval = 3000;
			this.tmrIndefinite.Tick += new System.EventHandler(this.tmrIndefinite_Tick);
			// 
			// imgToolButtons
			// 
			this.imgToolButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgToolButtons.ImageStream")));
			this.imgToolButtons.TransparentColor = System.Drawing.Color.Transparent;
			this.imgToolButtons.Images.SetKeyName(0, "Measure_Hi.gif");
			this.imgToolButtons.Images.SetKeyName(1, "Measure_Lo.gif");
			this.imgToolButtons.Images.SetKeyName(2, "Tool_1_Hi.gif");
			this.imgToolButtons.Images.SetKeyName(3, "Tool_1_Lo.gif");
			this.imgToolButtons.Images.SetKeyName(4, "Tool_2_Hi.gif");
			this.imgToolButtons.Images.SetKeyName(5, "Tool_2_Lo.gif");
			this.imgToolButtons.Images.SetKeyName(6, "Tool_3_Hi.gif");
			this.imgToolButtons.Images.SetKeyName(7, "Tool_3_Lo.gif");
			this.imgToolButtons.Images.SetKeyName(8, "Tool_4_Hi.gif");
			this.imgToolButtons.Images.SetKeyName(9, "Tool_4_Lo.gif");
			this.imgToolButtons.Images.SetKeyName(10, "Tool_5_Hi.gif");
			this.imgToolButtons.Images.SetKeyName(11, "Tool_5_Lo.gif");
			this.imgToolButtons.Images.SetKeyName(12, "Measure_Hi_PB.gif");
			this.imgToolButtons.Images.SetKeyName(13, "Measure_Lo_PB.gif");
			this.imgToolButtons.Images.SetKeyName(14, "Tool_1_Hi_PB.gif");
			this.imgToolButtons.Images.SetKeyName(15, "Tool_1_Lo_PB.gif");
			// 
			// pnlDefaultButton
			// 
			this.pnlDefaultButton.BackColor = System.Drawing.Color.Transparent;
			this.pnlDefaultButton.Controls.Add(this.lblPnlDefaultButton);
			this.pnlDefaultButton.Location = new System.Drawing.Point(1263, 12);
			this.pnlDefaultButton.Name = "pnlDefaultButton";
			this.pnlDefaultButton.Size = new System.Drawing.Size(76, 76);
			this.pnlDefaultButton.TabIndex = 18;
			// 
			// lblPnlDefaultButton
			// 
			this.lblPnlDefaultButton.Font = new System.Drawing.Font("Arial", 9.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblPnlDefaultButton.Location = new System.Drawing.Point(0, 44);
			this.lblPnlDefaultButton.Name = "lblPnlDefaultButton";
			this.lblPnlDefaultButton.Size = new System.Drawing.Size(76, 32);
			this.lblPnlDefaultButton.TabIndex = 0;
			this.lblPnlDefaultButton.Text = "Button";
			this.lblPnlDefaultButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// imglCleanButtons
			// 
			this.imglCleanButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglCleanButtons.ImageStream")));
			this.imglCleanButtons.TransparentColor = System.Drawing.Color.Transparent;
			this.imglCleanButtons.Images.SetKeyName(0, "Clean_XMin_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(1, "Clean_XMin_Hi.gif");
			this.imglCleanButtons.Images.SetKeyName(2, "Clean_XMax_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(3, "Clean_XMax_Hi.gif");
			this.imglCleanButtons.Images.SetKeyName(4, "Clean_YMin_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(5, "Clean_YMin_Hi.gif");
			this.imglCleanButtons.Images.SetKeyName(6, "Clean_YMax_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(7, "Clean_YMax_Hi.gif");
			this.imglCleanButtons.Images.SetKeyName(8, "Clean_ZMin_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(9, "Clean_ZMin_Hi.gif");
			this.imglCleanButtons.Images.SetKeyName(10, "Clean_ZMax_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(11, "Clean_ZMax_Hi.gif");
			this.imglCleanButtons.Images.SetKeyName(12, "Clean_UMin_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(13, "Clean_UMin_Hi.gif");
			this.imglCleanButtons.Images.SetKeyName(14, "Clean_UMax_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(15, "Clean_UMax_Hi.gif");
			this.imglCleanButtons.Images.SetKeyName(16, "Clean_BMin_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(17, "Clean_BMin_Hi.gif");
			this.imglCleanButtons.Images.SetKeyName(18, "Clean_BMax_Lo.gif");
			this.imglCleanButtons.Images.SetKeyName(19, "Clean_BMax_Hi.gif");
			// 
			// pnlUtilitiesMenu
			// 
			this.pnlUtilitiesMenu.BackColor = System.Drawing.Color.Transparent;
			this.pnlUtilitiesMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlUtilitiesMenu.BackgroundImage")));
			this.pnlUtilitiesMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlUtilitiesMenu.Controls.Add(this.btnUtilBack);
			this.pnlUtilitiesMenu.Controls.Add(this.pnlUtilCleaning);
			this.pnlUtilitiesMenu.Controls.Add(this.pnlUtilToolbox);
			this.pnlUtilitiesMenu.Controls.Add(this.pnlUtilSpindle);
			this.pnlUtilitiesMenu.Location = new System.Drawing.Point(331, 607);
			this.pnlUtilitiesMenu.Name = "pnlUtilitiesMenu";
			this.pnlUtilitiesMenu.Size = new System.Drawing.Size(312, 198);
			this.pnlUtilitiesMenu.TabIndex = 19;
			this.pnlUtilitiesMenu.Visible = false;
			// 
			// btnUtilBack
			// 
			this.btnUtilBack.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.btnUtilBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUtilBack.BackgroundImage")));
			this.btnUtilBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnUtilBack.FlatAppearance.BorderSize = 0;
			this.btnUtilBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnUtilBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnUtilBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUtilBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnUtilBack.Location = new System.Drawing.Point(118, 122);
			this.btnUtilBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnUtilBack.Name = "btnUtilBack";
			this.btnUtilBack.Size = new System.Drawing.Size(76, 76);
			this.btnUtilBack.TabIndex = 14;
			this.btnUtilBack.UseVisualStyleBackColor = true;
			this.btnUtilBack.Click += new System.EventHandler(this.btnUtilBack_Click);
			// 
			// pnlUtilCleaning
			// 
			this.pnlUtilCleaning.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlUtilCleaning.BackgroundImage")));
			this.pnlUtilCleaning.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlUtilCleaning.Location = new System.Drawing.Point(218, 22);
			this.pnlUtilCleaning.Name = "pnlUtilCleaning";
			this.pnlUtilCleaning.Size = new System.Drawing.Size(75, 75);
			this.pnlUtilCleaning.TabIndex = 2;
			this.pnlUtilCleaning.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlUtilCleaning_MouseClick);
			// 
			// pnlUtilToolbox
			// 
			this.pnlUtilToolbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlUtilToolbox.BackgroundImage")));
			this.pnlUtilToolbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlUtilToolbox.Location = new System.Drawing.Point(120, 22);
			this.pnlUtilToolbox.Name = "pnlUtilToolbox";
			this.pnlUtilToolbox.Size = new System.Drawing.Size(75, 75);
			this.pnlUtilToolbox.TabIndex = 1;
			this.pnlUtilToolbox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlUtilToolbox_MouseClick);
			// 
			// pnlUtilSpindle
			// 
			this.pnlUtilSpindle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlUtilSpindle.BackgroundImage")));
			this.pnlUtilSpindle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlUtilSpindle.Location = new System.Drawing.Point(19, 22);
			this.pnlUtilSpindle.Name = "pnlUtilSpindle";
			this.pnlUtilSpindle.Size = new System.Drawing.Size(75, 75);
			this.pnlUtilSpindle.TabIndex = 0;
			this.pnlUtilSpindle.Click += new System.EventHandler(this.pnlUtilSpindle_Click);
			// 
			// imglMenuButtons
			// 
			this.imglMenuButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglMenuButtons.ImageStream")));
			this.imglMenuButtons.TransparentColor = System.Drawing.Color.Transparent;
			this.imglMenuButtons.Images.SetKeyName(0, "OpenChuck_Hi.gif");
			this.imglMenuButtons.Images.SetKeyName(1, "CloseChuck_Lo.gif");
			this.imglMenuButtons.Images.SetKeyName(2, "OpenToolbox_Hi.gif");
			this.imglMenuButtons.Images.SetKeyName(3, "CloseToolbox_Lo.gif");
			this.imglMenuButtons.Images.SetKeyName(4, "Reset_Lo.gif");
			this.imglMenuButtons.Images.SetKeyName(5, "Reset_Hi.gif");
			this.imglMenuButtons.Images.SetKeyName(6, "OpenChuck_Lo.gif");
			this.imglMenuButtons.Images.SetKeyName(7, "CloseChuck_Hi.gif");
			this.imglMenuButtons.Images.SetKeyName(8, "Tools_Lo.gif");
			this.imglMenuButtons.Images.SetKeyName(9, "Tools_Hi.gif");
			this.imglMenuButtons.Images.SetKeyName(10, "OpenToolbox_Lo.gif");
			this.imglMenuButtons.Images.SetKeyName(11, "CloseToolbox_Hi.gif");
			this.imglMenuButtons.Images.SetKeyName(12, "Spindle_Lo.gif");
			this.imglMenuButtons.Images.SetKeyName(13, "Spindle_Hi.gif");
			this.imglMenuButtons.Images.SetKeyName(14, "Toolbox_Lo.gif");
			this.imglMenuButtons.Images.SetKeyName(15, "Toolbox_Hi.gif");
			this.imglMenuButtons.Images.SetKeyName(16, "Cleaning_Lo.gif");
			this.imglMenuButtons.Images.SetKeyName(17, "Cleaning_Hi.gif");
			// 
			// pnlSpindle
			// 
			this.pnlSpindle.BackColor = System.Drawing.Color.Transparent;
			this.pnlSpindle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSpindle.BackgroundImage")));
			this.pnlSpindle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlSpindle.Controls.Add(this.btnSpindleBack);
			this.pnlSpindle.Controls.Add(this.pnlOpenCloseChuck);
			this.pnlSpindle.Controls.Add(this.pnlHome);
			this.pnlSpindle.Location = new System.Drawing.Point(580, 841);
			this.pnlSpindle.Name = "pnlSpindle";
			this.pnlSpindle.Size = new System.Drawing.Size(214, 198);
			this.pnlSpindle.TabIndex = 20;
			this.pnlSpindle.Visible = false;
			// 
			// btnSpindleBack
			// 
			this.btnSpindleBack.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.btnSpindleBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSpindleBack.BackgroundImage")));
			this.btnSpindleBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSpindleBack.FlatAppearance.BorderSize = 0;
			this.btnSpindleBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnSpindleBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnSpindleBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSpindleBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnSpindleBack.Location = new System.Drawing.Point(72, 122);
			this.btnSpindleBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnSpindleBack.Name = "btnSpindleBack";
			this.btnSpindleBack.Size = new System.Drawing.Size(76, 76);
			this.btnSpindleBack.TabIndex = 14;
			this.btnSpindleBack.UseVisualStyleBackColor = true;
			this.btnSpindleBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnSpindleBack_MouseClick);
			// 
			// pnlOpenCloseChuck
			// 
			this.pnlOpenCloseChuck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOpenCloseChuck.BackgroundImage")));
			this.pnlOpenCloseChuck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlOpenCloseChuck.Location = new System.Drawing.Point(120, 22);
			this.pnlOpenCloseChuck.Name = "pnlOpenCloseChuck";
			this.pnlOpenCloseChuck.Size = new System.Drawing.Size(75, 75);
			this.pnlOpenCloseChuck.TabIndex = 1;
			this.pnlOpenCloseChuck.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlOpenCloseChuck_MouseClick);
			// 
			// pnlHome
			// 
			this.pnlHome.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlHome.BackgroundImage")));
			this.pnlHome.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlHome.Location = new System.Drawing.Point(19, 22);
			this.pnlHome.Name = "pnlHome";
			this.pnlHome.Size = new System.Drawing.Size(75, 75);
			this.pnlHome.TabIndex = 0;
			this.pnlHome.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlHome_MouseClick);
			// 
			// pnlToolbox
			// 
			this.pnlToolbox.BackColor = System.Drawing.Color.Transparent;
			this.pnlToolbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolbox.BackgroundImage")));
			this.pnlToolbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlToolbox.Controls.Add(this.btnToolboxBack);
			this.pnlToolbox.Controls.Add(this.pnlOpenCloseToolbox);
			this.pnlToolbox.Controls.Add(this.pnlToolsMenu);
			this.pnlToolbox.Location = new System.Drawing.Point(331, 841);
			this.pnlToolbox.Name = "pnlToolbox";
			this.pnlToolbox.Size = new System.Drawing.Size(214, 198);
			this.pnlToolbox.TabIndex = 21;
			this.pnlToolbox.Visible = false;
			// 
			// btnToolboxBack
			// 
			this.btnToolboxBack.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
			this.btnToolboxBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnToolboxBack.BackgroundImage")));
			this.btnToolboxBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnToolboxBack.FlatAppearance.BorderSize = 0;
			this.btnToolboxBack.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
			this.btnToolboxBack.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
			this.btnToolboxBack.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnToolboxBack.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnToolboxBack.Location = new System.Drawing.Point(72, 122);
			this.btnToolboxBack.Margin = new System.Windows.Forms.Padding(0);
			this.btnToolboxBack.Name = "btnToolboxBack";
			this.btnToolboxBack.Size = new System.Drawing.Size(76, 76);
			this.btnToolboxBack.TabIndex = 14;
			this.btnToolboxBack.UseVisualStyleBackColor = true;
			this.btnToolboxBack.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnToolboxBack_MouseClick);
			// 
			// pnlOpenCloseToolbox
			// 
			this.pnlOpenCloseToolbox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlOpenCloseToolbox.BackgroundImage")));
			this.pnlOpenCloseToolbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlOpenCloseToolbox.Location = new System.Drawing.Point(120, 22);
			this.pnlOpenCloseToolbox.Name = "pnlOpenCloseToolbox";
			this.pnlOpenCloseToolbox.Size = new System.Drawing.Size(75, 75);
			this.pnlOpenCloseToolbox.TabIndex = 1;
			this.pnlOpenCloseToolbox.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlOpenCloseToolbox_MouseClick);
			// 
			// pnlToolsMenu
			// 
			this.pnlToolsMenu.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlToolsMenu.BackgroundImage")));
			this.pnlToolsMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pnlToolsMenu.Location = new System.Drawing.Point(19, 22);
			this.pnlToolsMenu.Name = "pnlToolsMenu";
			this.pnlToolsMenu.Size = new System.Drawing.Size(75, 75);
			this.pnlToolsMenu.TabIndex = 0;
			this.pnlToolsMenu.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlToolsMenu_MouseClick);
			// 
			// imglToolButtons2
			// 
			this.imglToolButtons2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglToolButtons2.ImageStream")));
			this.imglToolButtons2.TransparentColor = System.Drawing.Color.Transparent;
			this.imglToolButtons2.Images.SetKeyName(0, "ReleaseTool_Hi.gif");
			this.imglToolButtons2.Images.SetKeyName(1, "ReleaseTool_Lo.gif");
			// 
			// imglToolButtons3
			// 
			this.imglToolButtons3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglToolButtons3.ImageStream")));
			this.imglToolButtons3.TransparentColor = System.Drawing.Color.Transparent;
			this.imglToolButtons3.Images.SetKeyName(0, "Tool_6_Hi_W.gif");
			this.imglToolButtons3.Images.SetKeyName(1, "Tool_6_Lo_W.gif");
			this.imglToolButtons3.Images.SetKeyName(2, "Tool_7_Hi_W.gif");
			this.imglToolButtons3.Images.SetKeyName(3, "Tool_7_Lo_W.gif");
			this.imglToolButtons3.Images.SetKeyName(4, "Tool_6_Hi_W_PB.gif");
			this.imglToolButtons3.Images.SetKeyName(5, "Tool_6_Lo_W_PB.gif");
			// 
			// picMainBackGround
			// 
			this.picMainBackGround.InitialImage = ((System.Drawing.Image)(resources.GetObject("picMainBackGround.InitialImage")));
			this.picMainBackGround.Location = new System.Drawing.Point(1040, 577);
			this.picMainBackGround.Name = "picMainBackGround";
			this.picMainBackGround.Size = new System.Drawing.Size(800, 600);
			this.picMainBackGround.TabIndex = 22;
			this.picMainBackGround.TabStop = false;
			// 
			// picBackGround
			// 
			this.picBackGround.InitialImage = ((System.Drawing.Image)(resources.GetObject("picBackGround.InitialImage")));
			this.picBackGround.Location = new System.Drawing.Point(919, 640);
			this.picBackGround.Name = "picBackGround";
			this.picBackGround.Size = new System.Drawing.Size(800, 600);
			this.picBackGround.TabIndex = 23;
			this.picBackGround.TabStop = false;
			// 
			// imglMenuButtons2
			// 
			this.imglMenuButtons2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imglMenuButtons2.ImageStream")));
			this.imglMenuButtons2.TransparentColor = System.Drawing.Color.Transparent;
			this.imglMenuButtons2.Images.SetKeyName(0, "Files_Lo.gif");
			this.imglMenuButtons2.Images.SetKeyName(1, "Files_Hi.gif");
			this.imglMenuButtons2.Images.SetKeyName(2, "Utilities_Lo.gif");
			this.imglMenuButtons2.Images.SetKeyName(3, "Utilities_Hi.gif");
			// 
			// pnlInfo
			// 
			this.pnlInfo.BackColor = System.Drawing.Color.Transparent;
			this.pnlInfo.Location = new System.Drawing.Point(42, 487);
			this.pnlInfo.Name = "pnlInfo";
			this.pnlInfo.Size = new System.Drawing.Size(82, 82);
			this.pnlInfo.TabIndex = 24;
			this.pnlInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pnlInfo_MouseClick);
			// 
			// pnlVersteck
			// 
			this.pnlVersteck.BackColor = System.Drawing.Color.White;
			this.pnlVersteck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlVersteck.BackgroundImage")));
			this.pnlVersteck.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.pnlVersteck.Location = new System.Drawing.Point(42, 488);
			this.pnlVersteck.Name = "pnlVersteck";
			this.pnlVersteck.Size = new System.Drawing.Size(209, 80);
			this.pnlVersteck.TabIndex = 25;
			// 
			// frmTouchScreen_Neu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(1460, 920);
			this.ControlBox = false;
			this.Controls.Add(this.pnlVersteck);
			this.Controls.Add(this.pnlInfo);
			this.Controls.Add(this.picBackGround);
			this.Controls.Add(this.picMainBackGround);
			this.Controls.Add(this.pnlToolbox);
			this.Controls.Add(this.pnlSpindle);
			this.Controls.Add(this.pnlUtilitiesMenu);
			this.Controls.Add(this.pnlDefaultButton);
			this.Controls.Add(this.pnlTools);
			this.Controls.Add(this.pnlExecute);
			this.Controls.Add(this.lblListBoxEntryDefault);
			this.Controls.Add(this.pnlListBoxEntryDefault);
			this.Controls.Add(this.pnlShutDown);
			this.Controls.Add(this.pnlStartScreen);
			this.Controls.Add(this.pnlFileLoad);
			this.Controls.Add(this.pnlCleaning);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTouchScreen_Neu";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "TouchScreen";
			this.Load += new System.EventHandler(this.frmTouchScreen_Neu_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmTouchScreen_Neu_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTouchScreen_Neu_KeyDown);
			this.pnlFileLoad.ResumeLayout(false);
			this.pnlVerticalScrollBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picFileList)).EndInit();
			this.pnlStartScreen.ResumeLayout(false);
			this.pnlExecute.ResumeLayout(false);
			this.pnlProgressBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBusyCursor)).EndInit();
			this.pnlTools.ResumeLayout(false);
			this.pnlToolsToolBox.ResumeLayout(false);
			this.pnlTool10.ResumeLayout(false);
			this.pnlTool9.ResumeLayout(false);
			this.pnlTool8.ResumeLayout(false);
			this.pnlTool7.ResumeLayout(false);
			this.pnlTool6.ResumeLayout(false);
			this.pnlToolMeasure.ResumeLayout(false);
			this.pnlTool5.ResumeLayout(false);
			this.pnlTool4.ResumeLayout(false);
			this.pnlTool3.ResumeLayout(false);
			this.pnlTool2.ResumeLayout(false);
			this.pnlTool1.ResumeLayout(false);
			this.pnlCleaning.ResumeLayout(false);
			this.pnlCleaningBackground.ResumeLayout(false);
			this.pnlDefaultButton.ResumeLayout(false);
			this.pnlUtilitiesMenu.ResumeLayout(false);
			this.pnlSpindle.ResumeLayout(false);
			this.pnlToolbox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picMainBackGround)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picBackGround)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
