// Replacement for the outside WUL.Ctrls.GCustomListView (a G list with column header, zebra rows and grid lines) and its row types GCustomListViewItem / GCustomListViewSubItem.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls.GHeader;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A GCustomListBox with columns. In Details view the header strip (HeaderHeight high, not
    /// shown when HeaderStyle is None or there are no columns) stays at the top while the rows
    /// scroll under it; each row is as wide as the columns (or the view with
    /// FullLastColumnWidth), FixedItemSize high when set, and its sub items sit under their
    /// columns. Rows paint selection, hover, zebra stripes and grid lines in the view's colours.
    /// </summary>
    public class GCustomListView : GCustomListBox
    {
        readonly GHeaderControl header;
        int headerHeight = 24;
        ColumnHeaderStyle headerStyle = ColumnHeaderStyle.Clickable;
        int fixedItemSize;
        bool fullLastColumnWidth;

        public GCustomListView()
        {
            header = new GHeaderControl(OnColumnClick);
            header.ColumnsArranged += (s, e) => LayoutItems();
            header.ControlAdded += (s, e) => LayoutItems();
            GridLinesColor = Color.FromArgb(224, 224, 224);
        }

        public event ColumnClickEventHandler ColumnClick;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GHeaderItemCollection Columns
        {
            get { return header.Columns; }
        }

        [DefaultValue(24)]
        public int HeaderHeight
        {
            get { return headerHeight; }
            set { headerHeight = Math.Max(0, value); LayoutItems(); }
        }

        [DefaultValue(ColumnHeaderStyle.Clickable)]
        public ColumnHeaderStyle HeaderStyle
        {
            get { return headerStyle; }
            set { headerStyle = value; header.Enabled = value == ColumnHeaderStyle.Clickable; LayoutItems(); }
        }

        /// <summary>Height of every row in Details view (0: each item's own height).</summary>
        [DefaultValue(0)]
        public int FixedItemSize
        {
            get { return fixedItemSize; }
            set { fixedItemSize = Math.Max(0, value); LayoutItems(); }
        }

        /// <summary>The last column (and so each row) reaches the right edge.</summary>
        [DefaultValue(false)]
        public bool FullLastColumnWidth
        {
            get { return fullLastColumnWidth; }
            set { fullLastColumnWidth = value; header.FullLastColumnWidth = value; LayoutItems(); }
        }

        /// <summary>Items show their check boxes (kept; items own their boxes).</summary>
        public bool CheckBoxes { get; set; }
        /// <summary>Selected rows get a frame (kept only).</summary>
        public bool BorderSelect { get; set; }
        public bool ShowZebras { get; set; }
        /// <summary>Stripes also fill the empty space below the rows (kept only).</summary>
        public bool FullZebras { get; set; }
        public Color OddLineColor { get; set; }
        public Color EvenLineColor { get; set; }
        public ListViewGridLines GridLines { get; set; }
        public Color GridLinesColor { get; set; }

        bool ShowHeader
        {
            get { return View == View.Details && headerStyle != ColumnHeaderStyle.None && header.Columns.Count > 0 && headerHeight > 0; }
        }

        void OnColumnClick(int index)
        {
            OnColumnClick(new ColumnClickEventArgs(index));
        }

        protected virtual void OnColumnClick(ColumnClickEventArgs e)
        {
            ColumnClick?.Invoke(this, e);
        }

        protected override void ArrangeItems(Rectangle area)
        {
            if (!ShowHeader)
            {
                if (header.Parent == this) Controls.Remove(header);
                if (View == View.Details && header.Columns.Count == 0 && fixedItemSize == 0)
                {
                    base.ArrangeItems(area);
                    return;
                }
            }
            else
            {
                if (header.Parent != this) Controls.Add(header);
                header.OffsetX = area.X;
                header.SetBounds(0, 0, ClientSize.Width, headerHeight);
                header.PerformLayout();
                if (Controls.GetChildIndex(header) != 0) Controls.SetChildIndex(header, 0);
                area.Y += headerHeight;
            }
            ArrangeRows(area);
        }

        /// <summary>Column lefts and widths relative to a row.</summary>
        void GetColumns(out int[] lefts, out int[] widths)
        {
            int n = header.Columns.Count, x = 0;
            lefts = new int[n];
            widths = new int[n];
            for (int i = 0; i < n; i++)
            {
                lefts[i] = x;
                widths[i] = header.Columns[i].Width;
                x += widths[i];
            }
        }

        /// <summary>Details rows, one under the other.</summary>
        protected virtual void ArrangeRows(Rectangle area)
        {
            int[] lefts, widths;
            GetColumns(out lefts, out widths);
            int total = 0;
            foreach (int w in widths) total += w;
            int y = area.Y;
            foreach (GCustomListItem item in itemList)
            {
                if (!item.Visible) continue;
                int width = fullLastColumnWidth || total == 0 ? Math.Max(total, area.Width) : total;
                int height = fixedItemSize > 0 ? fixedItemSize : item.Height;
                item.SetBounds(area.X, y, Math.Max(1, width), height);
                GCustomListViewItem row = item as GCustomListViewItem;
                if (row != null && widths.Length > 0) row.ArrangeSubItems(lefts, widths);
                y += item.Height;
            }
        }

        protected override void OnScrolling(ScrollEventArgs e)
        {
            if (header.Parent == this && header.Location != Point.Empty) header.Location = Point.Empty;
            base.OnScrolling(e);
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            if (header.Parent == this && header.Location != Point.Empty) header.Location = Point.Empty;
        }

        internal protected override Color GetItemBackColor(GCustomListItem item)
        {
            Color c = base.GetItemBackColor(item);
            if (!c.IsEmpty || !ShowZebras) return c;
            // Rows are counted from 1, so the first row is an odd one.
            return (VisibleIndex(item) % 2 == 0) ? OddLineColor : EvenLineColor;
        }

        int VisibleIndex(GCustomListItem item)
        {
            int n = 0;
            foreach (GCustomListItem i in itemList)
            {
                if (i == item) return n;
                if (i.Visible) n++;
            }
            return n;
        }

        internal protected override void PaintItemLines(GCustomListItem item, Graphics g)
        {
            if (GridLines == ListViewGridLines.None || GridLinesColor.A == 0 || View != View.Details) return;
            using (Pen pen = new Pen(GridLinesColor))
            {
                if ((GridLines & ListViewGridLines.Horizontal) != 0)
                    g.DrawLine(pen, 0, item.Height - 1, item.Width, item.Height - 1);
                if ((GridLines & ListViewGridLines.Vertical) != 0)
                {
                    int x = 0;
                    for (int i = 0; i < header.Columns.Count - 1; i++)
                    {
                        x += header.Columns[i].Width;
                        g.DrawLine(pen, x - 1, 0, x - 1, item.Height);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && header.Parent != this) header.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A row of a GCustomListView whose cells (SubItems) sit under the view's columns.</summary>
    public class GCustomListViewItem : GCustomListItem
    {
        readonly List<GCustomListViewSubItem> subItems = new List<GCustomListViewSubItem>();

        /// <summary>The cells of the row, in column order.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public List<GCustomListViewSubItem> SubItems
        {
            get { return subItems; }
        }

        /// <summary>Puts sub item i under column i (the view gives the column lefts and widths); hides those past the last column.</summary>
        internal void ArrangeSubItems(int[] lefts, int[] widths)
        {
            SuspendLayout();
            for (int i = 0; i < subItems.Count; i++)
            {
                GCustomListViewSubItem sub = subItems[i];
                // A sub item with no column of its own is not shown, as in a list view.
                sub.Visible = i < lefts.Length;
                if (i < lefts.Length) sub.SetBounds(lefts[i], 0, widths[i], Height);
            }
            ResumeLayout(true);
        }
    }

    /// <summary>A cell of a GCustomListViewItem: a container for controls, or plain Text.</summary>
    public class GCustomListViewSubItem : GControl
    {
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            if (string.IsNullOrEmpty(Text)) return;
            Rectangle r = Rectangle.FromLTRB(4, 0, Width - 4, Height);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }
    }
}
