// Replacement for the outside WUL.Ctrls.GCustomListBox: a scrolling list of GCustomListItem controls (items, selection, ticks), and its item collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A list whose items are child controls (GCustomListItem), stacked top to bottom inside
    /// Padding (Details) or laid out as tiles (LargeIcon, see GPhotoView). Items may be added
    /// through Items or GControls alike; Items keeps their order. Clicking selects as
    /// SelectionMode says (Ctrl toggles, Shift extends); Up/Down move the selection.
    /// </summary>
    public class GCustomListBox : GScrollableControl
    {
        internal readonly List<GCustomListItem> itemList = new List<GCustomListItem>();
        readonly GCustomListItemCollection items;
        readonly GScrollInfo verticalScroll;
        int insertAt = -1;
        int updateCount;
        int anchorIndex = -1;
        bool inLayout;
        View view = View.Details;
        SelectionMode selectionMode = SelectionMode.One;

        public GCustomListBox()
        {
            items = new GCustomListItemCollection(this);
            verticalScroll = new GScrollInfo(this);
            SetStyle(ControlStyles.Selectable, true);
            DisposeRemovedItem = true;
        }

        /// <summary>Raised when the content scrolls (bar, wheel, or ScrollTo*).</summary>
        public new event ScrollEventHandler Scroll;

        public event EventHandler SelectedIndexChanged;

        public event GCustomListItemCheckEventHandler ItemCheck;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GCustomListItemCollection Items
        {
            get { return items; }
        }

        /// <summary>Vertical scrolling state (MaxPosition is the largest scroll offset).</summary>
        [Browsable(false)]
        public new GScrollInfo VerticalScroll
        {
            get { return verticalScroll; }
        }

        [DefaultValue(SelectionMode.One)]
        public SelectionMode SelectionMode
        {
            get { return selectionMode; }
            set
            {
                selectionMode = value;
                if (value == SelectionMode.None) ClearSelected();
            }
        }

        /// <summary>How the items are shown; items take the list's View.</summary>
        public View View
        {
            get { return view; }
            set
            {
                view = value;
                foreach (GCustomListItem item in itemList) item.View = value;
                LayoutItems();
            }
        }

        /// <summary>Items removed (or cleared) from the list are disposed.</summary>
        [DefaultValue(true)]
        public bool DisposeRemovedItem { get; set; }

        /// <summary>Selection is not painted.</summary>
        public bool HideSelection { get; set; }
        /// <summary>Wheel scrolls by lines (kept only).</summary>
        public bool LineScroll { get; set; }
        public Color HighlightBackColor { get; set; }
        public Color HighlightForeColor { get; set; }
        public Color HighlightNoFocusBackColor { get; set; }
        public Color HighlightNoFocusForeColor { get; set; }
        public Color HotlightBackColor { get; set; }
        public Color HotlightForeColor { get; set; }
        /// <summary>Colours of WUL's rubber-band frame selection (kept only).</summary>
        public Color FrameSelectionBorderColor { get; set; }
        public Color FrameSelectionFillColor { get; set; }

        // ---- updating and layout ----

        /// <summary>Stops layout and painting until the matching EndUpdate.</summary>
        public void BeginUpdate()
        {
            if (updateCount++ == 0) SuspendLayout();
        }

        public void EndUpdate()
        {
            if (updateCount == 0) return;
            if (--updateCount == 0)
            {
                ResumeLayout(false);
                LayoutItems();
                Invalidate(true);
            }
        }

        /// <summary>Places every item again (through a layout pass, so the scroll range follows).</summary>
        protected void LayoutItems()
        {
            if (updateCount > 0 || inLayout || IsDisposed) return;
            PerformLayout();
        }

        void ArrangeAll()
        {
            if (updateCount > 0 || inLayout || IsDisposed) return;
            inLayout = true;
            try
            {
                Rectangle display = DisplayRectangle;
                // DisplayRectangle is the client area less Padding, moved by the scrolling.
                Rectangle area = new Rectangle(display.X, display.Y,
                    Math.Max(0, ClientSize.Width - Padding.Horizontal), Math.Max(0, ClientSize.Height - Padding.Vertical));
                SuspendLayout();
                try
                {
                    ArrangeItems(area);
                }
                finally
                {
                    ResumeLayout(false);
                }
            }
            finally
            {
                inLayout = false;
            }
        }

        /// <summary>Places the visible items inside <paramref name="area"/> (its origin follows the scrolling).</summary>
        protected virtual void ArrangeItems(Rectangle area)
        {
            int y = area.Y;
            foreach (GCustomListItem item in itemList)
            {
                if (!item.Visible) continue;
                y += item.Margin.Top;
                item.SetBounds(area.X + item.Margin.Left, y, Math.Max(1, area.Width - item.Margin.Horizontal), item.Height);
                y += item.Height + item.Margin.Bottom;
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            ArrangeAll();
            base.OnLayout(levent);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutItems();
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            LayoutItems();
        }

        void ItemResized(object sender, EventArgs e)
        {
            if (!inLayout) LayoutItems();
        }

        void ItemVisibleChanged(object sender, EventArgs e)
        {
            LayoutItems();
        }

        // ---- items ----

        internal void InsertItem(int index, GCustomListItem item)
        {
            if (item == null) return;
            insertAt = index;
            try
            {
                GControls.Add(item);
            }
            finally
            {
                insertAt = -1;
            }
        }

        internal void RemoveItem(GCustomListItem item)
        {
            if (item == null || !itemList.Contains(item)) return;
            GControls.Remove(item);
            if (DisposeRemovedItem) item.Dispose();
        }

        internal void ClearItems()
        {
            if (itemList.Count == 0) return;
            BeginUpdate();
            try
            {
                foreach (GCustomListItem item in itemList.ToArray()) RemoveItem(item);
            }
            finally
            {
                EndUpdate();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            GCustomListItem item = e.Control as GCustomListItem;
            if (item == null || itemList.Contains(item)) return;
            if (insertAt >= 0 && insertAt < itemList.Count) itemList.Insert(insertAt, item);
            else itemList.Add(item);
            item.View = view;
            // Reading CheckBox joins the item's box, so that a tick by hand is heard from the start.
            _ = item.CheckBox;
            item.SizeChanged += ItemResized;
            item.VisibleChanged += ItemVisibleChanged;
            LayoutItems();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            GCustomListItem item = e.Control as GCustomListItem;
            if (item != null && itemList.Remove(item))
            {
                item.SizeChanged -= ItemResized;
                item.VisibleChanged -= ItemVisibleChanged;
                bool wasSelected = item.Selected;
                item.SetSelectedState(false);
                OnItemRemoved(item);
                if (wasSelected) OnSelectedIndexChanged(EventArgs.Empty);
                LayoutItems();
            }
            base.OnControlRemoved(e);
        }

        protected virtual void OnItemRemoved(GCustomListItem item)
        {
        }

        /// <summary>Sorts the items with <paramref name="comparer"/> (which is given the items); equal items keep their order.</summary>
        public void Sort(IComparer comparer)
        {
            if (comparer == null) return;
            // OrderBy is a stable sort.
            List<GCustomListItem> sorted = itemList.OrderBy(item => item, Comparer<GCustomListItem>.Create((a, b) => comparer.Compare(a, b))).ToList();
            itemList.Clear();
            itemList.AddRange(sorted);
            LayoutItems();
            Invalidate(true);
        }

        /// <summary>The item under <paramref name="point"/> (client coordinates), or null.</summary>
        public GCustomListItem GetItemAt(Point point)
        {
            foreach (GCustomListItem item in itemList)
            {
                if (item.Visible && item.Bounds.Contains(point)) return item;
            }
            return null;
        }

        internal void RaiseItemCheck(GCustomListItem item)
        {
            OnItemCheck(new GCustomListItemCheckEventArgs(item));
        }

        protected virtual void OnItemCheck(GCustomListItemCheckEventArgs e)
        {
            ItemCheck?.Invoke(this, e);
        }

        // ---- selection ----

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedIndex
        {
            get
            {
                for (int i = 0; i < itemList.Count; i++)
                    if (itemList[i].Selected) return i;
                return -1;
            }
            set
            {
                if (value < 0) { ClearSelected(); return; }
                if (value >= itemList.Count) return;
                SelectOnly(itemList[value]);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GCustomListItem SelectedItem
        {
            get
            {
                int i = SelectedIndex;
                return i < 0 ? null : itemList[i];
            }
            set
            {
                if (value == null) ClearSelected();
                else SelectOnly(value);
            }
        }

        /// <summary>The selected items, in list order.</summary>
        [Browsable(false)]
        public List<GCustomListItem> SelectedItems
        {
            get { return itemList.FindAll(i => i.Selected); }
        }

        public void ClearSelected()
        {
            bool changed = false;
            foreach (GCustomListItem item in itemList)
            {
                if (!item.Selected) continue;
                item.SetSelectedState(false);
                changed = true;
            }
            if (changed) OnSelectedIndexChanged(EventArgs.Empty);
        }

        public void SelectAll()
        {
            if (selectionMode != SelectionMode.MultiSimple && selectionMode != SelectionMode.MultiExtended) return;
            bool changed = false;
            foreach (GCustomListItem item in itemList)
            {
                if (item.Selected || !item.Visible) continue;
                item.SetSelectedState(true);
                changed = true;
            }
            if (changed) OnSelectedIndexChanged(EventArgs.Empty);
        }

        void SelectOnly(GCustomListItem target)
        {
            if (selectionMode == SelectionMode.None || !itemList.Contains(target)) return;
            bool changed = false;
            foreach (GCustomListItem item in itemList)
            {
                bool want = item == target;
                if (item.Selected == want) continue;
                item.SetSelectedState(want);
                changed = true;
            }
            anchorIndex = itemList.IndexOf(target);
            ScrollControlIntoView(target, false);
            if (changed) OnSelectedIndexChanged(EventArgs.Empty);
        }

        /// <summary>Sets one item's selection; single-selection lists then select only it.</summary>
        internal void SetItemSelected(GCustomListItem item, bool value)
        {
            if (!itemList.Contains(item)) { item.SetSelectedState(value); return; }
            if (selectionMode == SelectionMode.None) return;
            if (value && selectionMode == SelectionMode.One)
            {
                SelectOnly(item);
                return;
            }
            if (item.Selected == value) return;
            item.SetSelectedState(value);
            if (value) anchorIndex = itemList.IndexOf(item);
            OnSelectedIndexChanged(EventArgs.Empty);
        }

        protected virtual void OnSelectedIndexChanged(EventArgs e)
        {
            SelectedIndexChanged?.Invoke(this, e);
        }

        /// <summary>A press on an item: focus the list and select as SelectionMode says.</summary>
        internal protected virtual void OnItemMouseDown(GCustomListItem item, MouseEventArgs e)
        {
            if (CanFocus && !ContainsFocus) Focus();
            if (selectionMode == SelectionMode.None) return;
            Keys mods = ModifierKeys;
            bool multi = selectionMode == SelectionMode.MultiSimple || selectionMode == SelectionMode.MultiExtended;
            if (multi && (mods & Keys.Control) != 0)
            {
                SetItemSelected(item, !item.Selected);
            }
            else if (selectionMode == SelectionMode.MultiExtended && (mods & Keys.Shift) != 0 && anchorIndex >= 0 && anchorIndex < itemList.Count)
            {
                int a = Math.Min(anchorIndex, itemList.IndexOf(item)), b = Math.Max(anchorIndex, itemList.IndexOf(item));
                bool changed = false;
                for (int i = 0; i < itemList.Count; i++)
                {
                    bool want = i >= a && i <= b;
                    if (itemList[i].Selected == want) continue;
                    itemList[i].SetSelectedState(want);
                    changed = true;
                }
                if (changed) OnSelectedIndexChanged(EventArgs.Empty);
            }
            else if (e.Button == MouseButtons.Left || !item.Selected)
            {
                SelectOnly(item);
            }
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            if (key == Keys.Up || key == Keys.Down) return true;
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || selectionMode == SelectionMode.None || itemList.Count == 0) return;
            if (e.KeyCode != Keys.Up && e.KeyCode != Keys.Down) return;
            int step = e.KeyCode == Keys.Up ? -1 : 1;
            int i = SelectedIndex;
            if (step > 0 && i >= 0)
            {
                for (int k = itemList.Count - 1; k >= 0; k--)
                    if (itemList[k].Selected) { i = k; break; }
            }
            for (i = i < 0 ? (step > 0 ? 0 : itemList.Count - 1) : i + step; i >= 0 && i < itemList.Count; i += step)
            {
                if (itemList[i].Visible) { SelectOnly(itemList[i]); break; }
            }
            e.Handled = true;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate(true);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate(true);
        }

        /// <summary>The background an item paints: selection, then hover, else none.</summary>
        internal protected virtual Color GetItemBackColor(GCustomListItem item)
        {
            if (item.Selected && !HideSelection)
                return ContainsFocus ? HighlightBackColor : HighlightNoFocusBackColor;
            if (item.Hot) return HotlightBackColor;
            return Color.Empty;
        }

        /// <summary>Draws grid lines over an item; a plain list draws none.</summary>
        internal protected virtual void PaintItemLines(GCustomListItem item, Graphics g)
        {
        }

        // ---- scrolling ----

        protected override void OnScrolling(ScrollEventArgs e)
        {
            base.OnScrolling(e);
            Scroll?.Invoke(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (GCustomListItem item in itemList.ToArray())
                {
                    item.SizeChanged -= ItemResized;
                    item.VisibleChanged -= ItemVisibleChanged;
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The items of a GCustomListBox, in list order.</summary>
    public class GCustomListItemCollection : IEnumerable<GCustomListItem>
    {
        readonly GCustomListBox owner;

        internal GCustomListItemCollection(GCustomListBox owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return owner.itemList.Count; }
        }

        public GCustomListItem this[int index]
        {
            get { return owner.itemList[index]; }
        }

        public void Add(GCustomListItem item)
        {
            owner.InsertItem(-1, item);
        }

        public void Insert(int index, GCustomListItem item)
        {
            owner.InsertItem(index, item);
        }

        /// <summary>Removes the item (disposing it when the list's DisposeRemovedItem is set).</summary>
        public void Remove(GCustomListItem item)
        {
            owner.RemoveItem(item);
        }

        public void Clear()
        {
            owner.ClearItems();
        }

        public IEnumerator<GCustomListItem> GetEnumerator()
        {
            return ((IEnumerable<GCustomListItem>)owner.itemList.ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>Vertical scroll state of a list: MaxPosition is the largest scroll offset.</summary>
    public class GScrollInfo
    {
        readonly ScrollableControl owner;

        internal GScrollInfo(ScrollableControl owner)
        {
            this.owner = owner;
        }

        public int MaxPosition
        {
            get { return Math.Max(0, owner.DisplayRectangle.Height + owner.Padding.Vertical - owner.ClientSize.Height); }
        }
    }
}
