// Stand-in for the task pane of the third-party XPExplorerBar library (Windows XP explorer-bar
// style side panel): a scrolling panel that stacks its Expandos from top to bottom, painted with
// a vertical gradient. Only the members the program calls; one plain look for every theme.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace XPExplorerBar
{
    public class TaskPane : ScrollableControl, ISupportInitialize
    {
        const int Spacing = 15;
        bool layingOut;

        public TaskPane()
        {
            Expandos = new ExpandoCollection(this);
            CustomSettings = new TaskPaneInfo(this);
            AutoScroll = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        /// <summary>The Expandos in the order they are stacked.</summary>
        public ExpandoCollection Expandos { get; }

        /// <summary>Colours and padding that override the theme's.</summary>
        public TaskPaneInfo CustomSettings { get; }

        /// <summary>Kept for the caller; the Expandos keep the order they were added in.</summary>
        public bool AllowExpandoDragging { get; set; }

        /// <summary>The plain Windows-classic look (system colours unless CustomSettings
        /// says otherwise).</summary>
        public void UseClassicTheme() { Invalidate(true); }

        /// <summary>A theme file is a Windows resource library, which this stand-in cannot read:
        /// the classic look is used.</summary>
        public void UseCustomTheme(string stylePath) { UseClassicTheme(); }

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(true); }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (layingOut) return;
            layingOut = true;
            try
            {
                PaddingInfo p = CustomSettings.Padding;
                int width = ClientSize.Width - p.Left - p.Right;
                int y = p.Top;
                foreach (Expando expando in Expandos)
                {
                    if (!expando.Shown) continue;
                    expando.SetBounds(p.Left, y + AutoScrollPosition.Y, width, expando.Height);
                    y += expando.Height + Spacing;
                }
                AutoScrollMinSize = new Size(0, y - Spacing + p.Bottom);
            }
            finally { layingOut = false; }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            Color start = CustomSettings.GradientStartColor.IsEmpty ? SystemColors.Control : CustomSettings.GradientStartColor;
            Color end = CustomSettings.GradientEndColor.IsEmpty ? SystemColors.Control : CustomSettings.GradientEndColor;
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0) return;
            using (var brush = new LinearGradientBrush(ClientRectangle, start, end, LinearGradientMode.Vertical))
                e.Graphics.FillRectangle(brush, ClientRectangle);
        }
    }

    /// <summary>The Expandos of a TaskPane.</summary>
    public class ExpandoCollection : IEnumerable<Expando>
    {
        readonly TaskPane owner;
        readonly List<Expando> list = new List<Expando>();

        internal ExpandoCollection(TaskPane owner) { this.owner = owner; }

        public void AddRange(Expando[] expandos)
        {
            owner.SuspendLayout();
            foreach (Expando expando in expandos)
            {
                list.Add(expando);
                owner.Controls.Add(expando);
            }
            owner.ResumeLayout(true);
        }

        public IEnumerator<Expando> GetEnumerator() { return list.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>Settings of a TaskPane that override its theme; an empty colour means the
    /// theme's.</summary>
    public class TaskPaneInfo
    {
        readonly TaskPane owner;
        Color gradientStartColor = Color.Empty, gradientEndColor = Color.Empty;

        internal TaskPaneInfo(TaskPane owner)
        {
            this.owner = owner;
            Padding = new PaddingInfo(owner);
        }

        public Color GradientStartColor
        {
            get { return gradientStartColor; }
            set { gradientStartColor = value; owner.Invalidate(); }
        }

        public Color GradientEndColor
        {
            get { return gradientEndColor; }
            set { gradientEndColor = value; owner.Invalidate(); }
        }

        /// <summary>Space between the pane's edges and its Expandos.</summary>
        public PaddingInfo Padding { get; }
    }

    /// <summary>Space in pixels on each side; a change lays the pane out again.</summary>
    public class PaddingInfo
    {
        readonly Control owner;
        int left = 12, top = 12, right = 12, bottom = 12;

        internal PaddingInfo(Control owner) { this.owner = owner; }

        public int Left { get { return left; } set { left = value; owner.PerformLayout(); } }
        public int Top { get { return top; } set { top = value; owner.PerformLayout(); } }
        public int Right { get { return right; } set { right = value; owner.PerformLayout(); } }
        public int Bottom { get { return bottom; } set { bottom = value; owner.PerformLayout(); } }
    }
}
