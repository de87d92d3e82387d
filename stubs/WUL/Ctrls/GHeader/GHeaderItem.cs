// Replacement for the outside WUL.Ctrls.GHeader namespace: the column header items (GHeaderItem) of a G list view, their collection and the header strip.
// 015 names the items three ways: GHeaderItem (after "using WUL.Ctrls.GHeader;"), WUL.Ctrls.GHeader.GHeaderItem,
// and GHeader.GHeaderItem in files that import only WUL.Ctrls; the alias below lets the last form find the namespace.
global using GHeader = WUL.Ctrls.GHeader;

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Forms;

namespace WUL.Ctrls.GHeader
{
    /// <summary>
    /// A column of a GCustomListView: a G control in the header strip that shows Text (aligned by
    /// TextAlign) and a sort arrow for SortDirection. Its Width is the column width (kept within
    /// MinimumSize/MaximumSize); with AllowResize the right edge can be dragged. A click raises
    /// Click and then the view's ColumnClick.
    /// </summary>
    public class GHeaderItem : GControl
    {
        const int Grip = 4;
        HorizontalAlignment textAlign = HorizontalAlignment.Left;
        SortOrder sortDirection = SortOrder.None;
        bool resizing, resized;
        int dragStartX, dragStartWidth;

        public GHeaderItem()
        {
            AllowResize = true;
            SetStyle(ControlStyles.StandardClick, true);
        }

        protected override Size DefaultSize
        {
            get { return new Size(100, 24); }
        }

        /// <summary>The collection holding this column, or null.</summary>
        internal GHeaderItemCollection Collection { get; set; }

        /// <summary>Position of the column in the view's Columns, or -1.</summary>
        [Browsable(false)]
        public int Index
        {
            get { return Collection == null ? -1 : Collection.IndexOf(this); }
        }

        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        [DefaultValue(SortOrder.None)]
        public SortOrder SortDirection
        {
            get { return sortDirection; }
            set { sortDirection = value; Invalidate(); }
        }

        /// <summary>The right edge can be dragged to change the width.</summary>
        [DefaultValue(true)]
        public bool AllowResize { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            Rectangle text = Rectangle.FromLTRB(r.Left + 4, r.Top, r.Right - (sortDirection != SortOrder.None ? 14 : 4), r.Bottom);
            TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            if (textAlign == HorizontalAlignment.Center) flags |= TextFormatFlags.HorizontalCenter;
            else if (textAlign == HorizontalAlignment.Right) flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText, flags);
            if (sortDirection != SortOrder.None)
            {
                int cx = r.Right - 9, cy = r.Top + r.Height / 2;
                Point[] arrow = sortDirection == SortOrder.Ascending
                    ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
                    : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
                using (SolidBrush brush = new SolidBrush(ForeColor))
                    e.Graphics.FillPolygon(brush, arrow);
            }
            using (Pen pen = new Pen(Color.FromArgb(224, 224, 224)))
                e.Graphics.DrawLine(pen, r.Right - 1, r.Top + 4, r.Right - 1, r.Bottom - 5);
        }

        bool OnGrip(Point p)
        {
            return AllowResize && p.X >= Width - Grip;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            resized = false;
            if (e.Button == MouseButtons.Left && OnGrip(e.Location))
            {
                resizing = true;
                dragStartX = Control.MousePosition.X;
                dragStartWidth = Width;
                Capture = true;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizing)
            {
                int w = dragStartWidth + Control.MousePosition.X - dragStartX;
                if (w != Width)
                {
                    Width = Math.Max(8, w);
                    resized = true;
                }
            }
            else
            {
                Cursor = OnGrip(e.Location) ? Cursors.VSplit : Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (resizing)
            {
                resizing = false;
                Capture = false;
            }
        }

        protected override void OnClick(EventArgs e)
        {
            if (resized)
            {
                resized = false;
                return;
            }
            base.OnClick(e);
            if (Collection != null) Collection.RaiseColumnClick(this);
        }
    }

    /// <summary>The columns of a GCustomListView, in order.</summary>
    public class GHeaderItemCollection : IEnumerable<GHeaderItem>
    {
        readonly List<GHeaderItem> list = new List<GHeaderItem>();
        readonly GHeaderControl strip;
        readonly Action<int> columnClick;

        internal GHeaderItemCollection(GHeaderControl strip, Action<int> columnClick)
        {
            this.strip = strip;
            this.columnClick = columnClick;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public GHeaderItem this[int index]
        {
            get { return list[index]; }
        }

        public void Add(GHeaderItem item)
        {
            if (item == null || list.Contains(item)) return;
            list.Add(item);
            item.Collection = this;
            strip.Controls.Add(item);
            strip.PerformLayout();
        }

        public void AddRange(GHeaderItem[] items)
        {
            if (items == null) return;
            foreach (GHeaderItem item in items) Add(item);
        }

        public int IndexOf(GHeaderItem item)
        {
            return list.IndexOf(item);
        }

        internal void RaiseColumnClick(GHeaderItem item)
        {
            int index = list.IndexOf(item);
            if (index >= 0 && columnClick != null) columnClick(index);
        }

        public IEnumerator<GHeaderItem> GetEnumerator()
        {
            return ((IEnumerable<GHeaderItem>)list.ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The header strip of a GCustomListView (a plain control, so it is not one of the view's
    /// GControls): places the columns left to right from the view's scroll offset, the last one
    /// stretched to the right edge when FullLastColumnWidth is set.
    /// </summary>
    public class GHeaderControl : Control
    {
        bool arranging;

        internal GHeaderControl(Action<int> columnClick)
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw, true);
            BackColor = Color.FromArgb(245, 245, 245);
            Columns = new GHeaderItemCollection(this, columnClick);
        }

        public GHeaderItemCollection Columns { get; private set; }

        /// <summary>Stretch the last column to the right edge.</summary>
        public bool FullLastColumnWidth { get; set; }

        /// <summary>Horizontal scroll offset of the content (0 or negative).</summary>
        public int OffsetX { get; set; }

        /// <summary>Raised after the columns were placed (their widths may have changed).</summary>
        public event EventHandler ColumnsArranged;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (arranging) return;
            arranging = true;
            try
            {
                int x = OffsetX, n = Columns.Count;
                for (int i = 0; i < n; i++)
                {
                    GHeaderItem c = Columns[i];
                    int w = c.Width;
                    if (i == n - 1 && FullLastColumnWidth && Width - x > c.MinimumSize.Width)
                        w = Math.Max(w, Width - x);
                    c.SetBounds(x, 0, w, Height);
                    x += c.Width;
                }
            }
            finally
            {
                arranging = false;
            }
            ColumnsArranged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(Color.FromArgb(224, 224, 224)))
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
        }
    }
}
