/*
 * Shows a live picture from a DirectShow video device and lets the user pick which camera feeds
 * it. InitFormMain fills the combo box from the device list, and choosing an entry or pressing the
 * button calls StarteKamera, which opens the device at its widest frame size. Frames arrive on the
 * capture thread in videoSource_NewFrame and are passed to the UI thread for display. Every close
 * path goes through CloseVideoSource, which unhooks the frame handler and waits for capture to
 * end.
 */
using System;
using System.Windows.Forms;
using AForge.Video;
using AForge.Video.DirectShow;

namespace nccad
{
    public partial class frmWebCamBild : Form
    {
        /// <summary>
        /// Listed in the same order as the combo box items, so the combo's SelectedIndex indexes
        /// straight into this collection.
        /// </summary>
        private FilterInfoCollection videosources;
        private VideoCaptureDevice videoSource = null;
        /// <summary>
        /// True only when at least one device was found; every start path checks it because
        /// otherwise the combo holds just a placeholder entry.
        /// </summary>
        private bool WEBCAM = false;

        public frmWebCamBild()
        {
            InitializeComponent();
        }

        private void frmWebCamBild_Load(object sender, EventArgs e)
        {
            FilterInfoCollection v = new FilterInfoCollection(FilterCategory.VideoInputDevice);
            InitFormMain();
            // Setting SelectedIndex inside InitFormMain already fires
            // cmbWebCam_SelectedIndexChanged and starts the camera, so the IsRunning check stops a
            // second start here.
            if (WEBCAM == true && (videoSource == null || !videoSource.IsRunning)) StarteKamera(cmbWebCam.SelectedIndex);
        }

        //------------------------------------------------------------------
        // init Auswahlfenster der Kameras
        //------------------------------------------------------------------
        private void InitFormMain()
        {
            try
            {
                videosources = new FilterInfoCollection(AForge.Video.DirectShow.FilterCategory.VideoInputDevice);
                cmbWebCam.Items.Clear();
                // With no devices, throwing jumps to the catch block, which lists a placeholder
                // entry instead of camera names.
                if (videosources.Count == 0)
                {
                    throw new ApplicationException();
                }
                WEBCAM = true;
                foreach (FilterInfo source in videosources)
                {
                    cmbWebCam.Items.Add(source.Name);
                }
                cmbWebCam.SelectedIndex = 0;
            }
            catch (ApplicationException)
            {
                WEBCAM = false;
                cmbWebCam.Items.Add("Keine  WebCam gefunden");
                cmbWebCam.SelectedIndex = 0;
            }
        }

        private void StarteKamera(int Index)
        {
            int MaxRes = -1;
            if (WEBCAM == true)
            {
                // Stopping the running device first keeps one camera active and its frame handler
                // attached once.
                CloseVideoSource();
                videoSource = new VideoCaptureDevice(videosources[Index].MonikerString);
                try
                {
                    if (videoSource.VideoCapabilities.Length > 0)
                    {
                        // Holds "width;index", and only the width part is compared. Widths 640,
                        // 1280, 320 give "640;0", then "1280;1"; 320 is not greater, so MaxRes
                        // ends at 1. On equal widths the first one wins.
                        string highestSolution = "0;0";
                        for (int i = 0; i < videoSource.VideoCapabilities.Length; i++)
                        {
                            if (videoSource.VideoCapabilities[i].FrameSize.Width > Convert.ToInt32(highestSolution.Split(';')[0]))
                            {
                                highestSolution = videoSource.VideoCapabilities[i].FrameSize.Width.ToString() + ";" + i.ToString();
                                MaxRes = i;
                            }
                        }
                        // If no width exceeds 0, MaxRes stays -1 and this index throws; the empty
                        // catch swallows it and the device starts at its current resolution.
                        videoSource.VideoResolution = videoSource.VideoCapabilities[MaxRes];
                    }
                }
                catch { }
                // The handler is attached before Start so the first frame is not missed.
                videoSource.NewFrame += new NewFrameEventHandler(videoSource_NewFrame);
                videoSource.Start();
            }
        }

        private void videoSource_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
                    // Runs on the capture thread; the clone gives the form its own bitmap to hand
                    // across threads.
                    System.Drawing.Bitmap frame = (System.Drawing.Bitmap)eventArgs.Frame.Clone();
                    try
                    {
                        // BeginInvoke does not block the capture thread, which matters because
                        // CloseVideoSource waits for that thread on the UI thread.
                        pbxVideo.BeginInvoke(new Action(() =>
                        {
                            System.Drawing.Image old = pbxVideo.BackgroundImage;
                            pbxVideo.BackgroundImage = frame;
                            // The previous frame is disposed only after it is replaced, so the
                            // picture box never draws a disposed bitmap.
                            if (old != null) old.Dispose();
                        }));
                    }
                    catch (InvalidOperationException)
                    {
                        // The window is already closed: a frame still on its way is dropped.
                        frame.Dispose();
                    }
        }

        //------------------------------------------------------------------
        // Start / Stop Kamera via Button 
        //------------------------------------------------------------------
        private void btnStartCamera_Click(object sender, EventArgs e)
        {
            if (WEBCAM == true) StarteKamera(cmbWebCam.SelectedIndex);
        }

        private void cmbWebCam_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (WEBCAM == true) StarteKamera(cmbWebCam.SelectedIndex);
        }

        //------------------------------------------------------------------
        // schliesse VideoSource
        //------------------------------------------------------------------
        private void CloseVideoSource()
        {
            if ((videoSource != null) && (videoSource.IsRunning))
            {
                // Unhooking first stops further frames from being posted while the device winds
                // down.
                videoSource.NewFrame -= new NewFrameEventHandler(videoSource_NewFrame);
                videoSource.SignalToStop();
                videoSource.WaitForStop();
                videoSource = null;
            }
        }

        private void btnFensterSchliessen_Click(object sender, EventArgs e)
        {
            CloseVideoSource();
            // With ControlBox off, this button is the only built-in way to close; the later
            // FormClosing and FormClosed calls find videoSource null and do nothing.
            this.Dispose();
        }

        private void frmWebCamBild_FormClosed(object sender, FormClosedEventArgs e)
        {
            CloseVideoSource();
        }

        private void frmWebCamBild_FormClosing(object sender, FormClosingEventArgs e)
        {
            CloseVideoSource();
        }
    }
}
