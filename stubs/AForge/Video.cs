// Stand-in for AForge.Video (camera frame events of the AForge.NET library): the event a video
// source raises for each new frame.
using System;
using System.Drawing;

namespace AForge.Video
{
    public delegate void NewFrameEventHandler(object sender, NewFrameEventArgs eventArgs);

    public class NewFrameEventArgs : EventArgs
    {
        public NewFrameEventArgs(Bitmap frame) { Frame = frame; }

        /// <summary>The new frame; the source reuses it after the handlers return.</summary>
        public Bitmap Frame { get; }
    }
}
