// Stand-in for AForge.Video.DirectShow (the AForge.NET cameras found through Windows
// DirectShow). This host has no DirectShow, so no camera is found: FilterInfoCollection is
// empty, and a VideoCaptureDevice opened anyway offers no resolutions, does not start and
// delivers no frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using AForge.Video;

namespace AForge.Video.DirectShow
{
    /// <summary>DirectShow device categories.</summary>
    public static class FilterCategory
    {
        public static readonly Guid VideoInputDevice = new Guid("860BB310-5D01-11d0-BD3B-00A0C911CE86");
    }

    /// <summary>Name and moniker of one device.</summary>
    public class FilterInfo
    {
        public string Name { get; }

        public string MonikerString { get; }
    }

    /// <summary>The devices of a category: none on this host.</summary>
    public class FilterInfoCollection : IEnumerable
    {
        readonly List<FilterInfo> devices = new List<FilterInfo>();

        public FilterInfoCollection(Guid category) { }

        public int Count { get { return devices.Count; } }

        public FilterInfo this[int index] { get { return devices[index]; } }

        public IEnumerator GetEnumerator() { return devices.GetEnumerator(); }
    }

    /// <summary>A frame size a device offers.</summary>
    public class VideoCapabilities
    {
        public Size FrameSize { get; }
    }

    /// <summary>A camera: with no device behind the moniker it never runs.</summary>
    public class VideoCaptureDevice
    {
        public VideoCaptureDevice(string deviceMoniker) { }

        public event NewFrameEventHandler NewFrame;

        public VideoCapabilities[] VideoCapabilities { get; } = new VideoCapabilities[0];

        public VideoCapabilities VideoResolution { get; set; }

        public bool IsRunning { get { return false; } }

        public void Start() { }

        public void SignalToStop() { }

        public void WaitForStop() { }
    }
}
