// Replacement for the outside WUL.Ctrls.GCustomListItem (the row/tile of a G list) and the check/select event args and delegates it raises.
using System;
using System.Drawing;
using System.Windows.Forms;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>Raised by a list after one of its items was ticked or unticked.</summary>
    public class GCustomListItemCheckEventArgs : EventArgs
    {
        public GCustomListItemCheckEventArgs(GCustomListItem item)
        {
            Item = item;
        }

        public GCustomListItem Item { get; private set; }
    }

    public delegate void GCustomListItemCheckEventHandler(object sender, GCustomListItemCheckEventArgs e);

    /// <summary>An item's selection changed; NewState is the new Selected value.</summary>
    public class GCustomListSelectItemEventArgs : EventArgs
    {
        public GCustomListSelectItemEventArgs(bool newState)
        {
            NewState = newState;
        }

        public bool NewState { get; private set; }
    }

    /// <summary>An item's tick changed; its Checked tells the new state.</summary>
    public class CheckStateChangedEventArgs : EventArgs
    {
    }

    public delegate void CheckStateChangedEventHandler(object sender, CheckStateChangedEventArgs e);

    /// <summary>
    /// An item of a GCustomListBox (and so of list and photo views): a composite control placed by
    /// its Owner. It keeps its own Selected/Hot/Pressed state and paints its row background from
    /// the owner's colours. Its tick is the check box InitCheckBox returns (a plain flag when
    /// there is none). A mouse press anywhere on it (children included) reaches OnMouseDown.
    /// </summary>
    public class GCustomListItem : GUserControl
    {
        GCheckBox checkBox;
        bool isChecked, selected, hot, pressed;
        View view = View.Details;

        /// <summary>Raised when the tick changes.</summary>
        public event CheckStateChangedEventHandler CheckedChanged;

        /// <summary>The list holding this item, or null.</summary>
        public GCustomListBox Owner
        {
            get { return base.Parent as GCustomListBox; }
        }

        /// <summary>How the owner shows the item (Details rows, LargeIcon tiles).</summary>
        public View View
        {
            get { return view; }
            set
            {
                if (view == value) return;
                view = value;
                OnViewChanged();
            }
        }

        protected virtual void OnViewChanged()
        {
            PerformLayout();
            Invalidate();
        }

        /// <summary>Shows or hides the item (the owner leaves hidden items out of its layout).</summary>
        public bool VisibleCore
        {
            get { return Visible; }
            set { Visible = value; }
        }

        /// <summary>The check box that holds the tick (from InitCheckBox), or null; the item's flag follows it.</summary>
        public GCheckBox CheckBox
        {
            get
            {
                if (checkBox == null)
                {
                    checkBox = InitCheckBox();
                    if (checkBox != null)
                    {
                        isChecked = checkBox.Checked;
                        checkBox.CheckedChanged += OnCheckBoxCheckedChanged;
                    }
                }
                return checkBox;
            }
        }

        /// <summary>Returns the item's check box; none by default.</summary>
        protected virtual GCheckBox InitCheckBox()
        {
            return null;
        }

        public bool Checked
        {
            get
            {
                GCheckBox box = CheckBox;
                return box != null ? box.Checked : isChecked;
            }
            set
            {
                GCheckBox box = CheckBox;
                if (box != null)
                {
                    box.Checked = value;
                    return;
                }
                if (isChecked == value) return;
                isChecked = value;
                RaiseChecked();
            }
        }

        void OnCheckBoxCheckedChanged(object sender, EventArgs e)
        {
            isChecked = checkBox.Checked;
            RaiseChecked();
        }

        void RaiseChecked()
        {
            OnCheckedChanged(new CheckStateChangedEventArgs());
            GCustomListBox owner = Owner;
            if (owner != null) owner.RaiseItemCheck(this);
            Invalidate();
        }

        protected virtual void OnCheckedChanged(CheckStateChangedEventArgs e)
        {
            CheckedChanged?.Invoke(this, e);
        }

        /// <summary>Selected in the owner; setting it goes through the owner's selection.</summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                GCustomListBox owner = Owner;
                if (owner != null) owner.SetItemSelected(this, value);
                else SetSelectedState(value);
            }
        }

        internal void SetSelectedState(bool value)
        {
            if (selected == value) return;
            selected = value;
            OnSelectedChanged(new GCustomListSelectItemEventArgs(value));
            Invalidate(true);
        }

        protected virtual void OnSelectedChanged(GCustomListSelectItemEventArgs e)
        {
        }

        /// <summary>The mouse is over the item.</summary>
        public bool Hot
        {
            get { return hot; }
        }

        /// <summary>A mouse button is down on the item.</summary>
        public bool Pressed
        {
            get { return pressed; }
        }

        void SetHot(bool value)
        {
            if (hot == value) return;
            hot = value;
            Invalidate();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Hook(e.Control, true);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            Hook(e.Control, false);
            base.OnControlRemoved(e);
        }

        /// <summary>Routes presses and hovering over child controls to the item, as WUL's windowless children do.</summary>
        void Hook(Control c, bool on)
        {
            if (on)
            {
                c.MouseDown += ChildMouseDown;
                c.MouseUp += ChildMouseUp;
                c.MouseEnter += ChildMouseMove;
                c.MouseLeave += ChildMouseMove;
                c.ControlAdded += ChildControlAdded;
                c.ControlRemoved += ChildControlRemoved;
            }
            else
            {
                c.MouseDown -= ChildMouseDown;
                c.MouseUp -= ChildMouseUp;
                c.MouseEnter -= ChildMouseMove;
                c.MouseLeave -= ChildMouseMove;
                c.ControlAdded -= ChildControlAdded;
                c.ControlRemoved -= ChildControlRemoved;
            }
            foreach (Control child in c.Controls) Hook(child, on);
        }

        void ChildControlAdded(object sender, ControlEventArgs e)
        {
            Hook(e.Control, true);
        }

        void ChildControlRemoved(object sender, ControlEventArgs e)
        {
            Hook(e.Control, false);
        }

        MouseEventArgs Translate(object sender, MouseEventArgs e)
        {
            Point p = PointToClient(((Control)sender).PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        void ChildMouseDown(object sender, MouseEventArgs e)
        {
            // A press on the item's own check box only ticks it.
            if (sender == checkBox) return;
            OnMouseDown(Translate(sender, e));
        }

        void ChildMouseUp(object sender, MouseEventArgs e)
        {
            if (sender == checkBox) return;
            OnMouseUp(Translate(sender, e));
        }

        void ChildMouseMove(object sender, EventArgs e)
        {
            SetHot(!IsDisposed && ClientRectangle.Contains(PointToClient(Cursor.Position)));
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            SetHot(true);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            SetHot(ClientRectangle.Contains(PointToClient(Cursor.Position)));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            pressed = true;
            GCustomListBox owner = Owner;
            if (owner != null) owner.OnItemMouseDown(this, e);
            base.OnMouseDown(e);
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            pressed = false;
            base.OnMouseUp(e);
            Invalidate();
        }

        /// <summary>Row background: selection, hover, zebra stripes and grid lines from the owner.</summary>
        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            GCustomListBox owner = Owner;
            if (owner == null) return;
            Color back = owner.GetItemBackColor(this);
            if (back.A > 0)
            {
                using (SolidBrush brush = new SolidBrush(back))
                    e.Graphics.FillRectangle(brush, ClientRectangle);
            }
            owner.PaintItemLines(this, e.Graphics);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && checkBox != null)
            {
                checkBox.CheckedChanged -= OnCheckBoxCheckedChanged;
            }
            base.Dispose(disposing);
        }
    }
}
