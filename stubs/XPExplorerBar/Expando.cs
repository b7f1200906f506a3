// Stand-in for the Expando of the third-party XPExplorerBar library: a collapsible group of
// controls with a title bar; a click on the title bar collapses it to the bar or expands it to
// ExpandedHeight, and its TaskPane closes up the gap. Only the members the program calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace XPExplorerBar
{
    public class Expando : ContainerControl, ISupportInitialize
    {
        /// <summary>Height of the title bar, which is all that shows when collapsed.</summary>
        public const int HeaderHeight = 25;

        static readonly Color BarColor = Color.FromArgb(198, 211, 247);

        bool collapsed, canCollapse = true;
        int expandedHeight = 100;

        public Expando()
        {
            Items = new ItemCollection(this);
            BackColor = SystemColors.Window;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.ResizeRedraw | ControlStyles.UserPaint |
                     ControlStyles.SupportsTransparentBackColor, true);
        }

        /// <summary>The controls inside, placed where their Location says (below the title
        /// bar).</summary>
        public ItemCollection Items { get; }

        /// <summary>Kept for the caller; collapsing and expanding happen at once.</summary>
        public bool Animate { get; set; }

        /// <summary>Whether the title bar collapses the Expando; false keeps it expanded.</summary>
        public bool CanCollapse
        {
            get { return canCollapse; }
            set
            {
                canCollapse = value;
                if (!value) Collapsed = false;
                Invalidate();
            }
        }

        public bool Collapsed
        {
            get { return collapsed; }
            set
            {
                if (value && !canCollapse || value == collapsed) return;
                collapsed = value;
                Height = collapsed ? HeaderHeight : expandedHeight;
                Invalidate();
            }
        }

        /// <summary>Height when expanded; a height set while expanded becomes it too.</summary>
        public int ExpandedHeight
        {
            get { return expandedHeight; }
            set
            {
                expandedHeight = value;
                if (!collapsed) Height = value;
            }
        }

        /// <summary>The room below the title bar, where docked items (a task pane's tool strip)
        /// are placed, so the bar stays free to click.</summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle r = base.DisplayRectangle;
                return new Rectangle(r.X, r.Y + HeaderHeight, r.Width, Math.Max(0, r.Height - HeaderHeight));
            }
        }

        /// <summary>Whether the Expando was made visible itself (Visible also depends on the
        /// parents), which decides whether its TaskPane gives it room.</summary>
        internal bool Shown { get; private set; } = true;

        public void BeginInit() { SuspendLayout(); }

        public void EndInit() { ResumeLayout(true); }

        protected override void SetVisibleCore(bool value)
        {
            Shown = value;
            base.SetVisibleCore(value);
            Parent?.PerformLayout();
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            // While collapsed a new height is remembered for expanding.
            if (collapsed)
            {
                if ((specified & BoundsSpecified.Height) != 0 && height != HeaderHeight) expandedHeight = height;
                height = HeaderHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            if (!collapsed) expandedHeight = Height;
            base.OnSizeChanged(e);
            Parent?.PerformLayout();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Left && e.Y < HeaderHeight && canCollapse) Collapsed = !collapsed;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            var bar = new Rectangle(0, 0, Width, HeaderHeight);
            using (var brush = new SolidBrush(BarColor)) g.FillRectangle(brush, bar);
            using (var font = new Font(Font, FontStyle.Bold))
            using (var brush = new SolidBrush(ForeColor))
            {
                var format = new StringFormat { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
                g.DrawString(Text, font, brush, new RectangleF(6, 0, Width - 30, HeaderHeight), format);
            }
            if (canCollapse)
            {
                // A chevron on the right: up when it collapses on a click, down when it expands.
                int cx = Width - 14, cy = HeaderHeight / 2, d = collapsed ? 1 : -1;
                using (var pen = new Pen(ForeColor, 2))
                    g.DrawLines(pen, new[] { new Point(cx - 4, cy - 2 * d), new Point(cx, cy + 2 * d), new Point(cx + 4, cy - 2 * d) });
            }
            using (var pen = new Pen(BarColor))
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            base.OnPaint(e);
        }

        /// <summary>The controls of an Expando.</summary>
        public class ItemCollection
        {
            readonly Expando owner;

            internal ItemCollection(Expando owner) { this.owner = owner; }

            public void AddRange(Control[] controls) { owner.Controls.AddRange(controls); }
        }
    }
}
