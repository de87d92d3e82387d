// Replacement for the outside WUL.Ctrls control collection behind every GControls property: a view over a WinForms Controls list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// The G children of a control or form, in the order they were added. Stored in the owner's
    /// Controls with the newest child at index 0, so WinForms docks them in add order and the
    /// newest is on top.
    /// </summary>
    public class GControlCollection : IEnumerable<GControl>
    {
        readonly Control owner;

        public GControlCollection(Control owner)
        {
            this.owner = owner;
        }

        List<GControl> Snapshot()
        {
            var list = new List<GControl>();
            Control.ControlCollection controls = owner.Controls;
            for (int i = controls.Count - 1; i >= 0; i--)
            {
                GControl c = controls[i] as GControl;
                if (c != null) list.Add(c);
            }
            return list;
        }

        public int Count
        {
            get { return Snapshot().Count; }
        }

        public GControl this[int index]
        {
            get { return Snapshot()[index]; }
        }

        public void Add(GControl control)
        {
            if (control == null) return;
            owner.Controls.Add(control);
            // A check box without text is only its glyph: it goes behind the other children, so
            // the labels and icons laid over its area stay visible.
            GCheckButtonBase check = control as GCheckButtonBase;
            owner.Controls.SetChildIndex(control, check != null && string.IsNullOrEmpty(check.Text) ? owner.Controls.Count - 1 : 0);
        }

        /// <summary>Adds the G controls of <paramref name="controls"/> (an array or any collection of them), in order.</summary>
        public void AddRange(ICollection controls)
        {
            if (controls == null) return;
            owner.SuspendLayout();
            foreach (GControl c in controls) Add(c);
            owner.ResumeLayout();
        }

        public void Remove(GControl control)
        {
            if (control != null) owner.Controls.Remove(control);
        }

        public void RemoveAt(int index)
        {
            Remove(this[index]);
        }

        public bool Contains(GControl control)
        {
            return control != null && owner.Controls.Contains(control);
        }

        /// <summary>Removes every G child (they are not disposed).</summary>
        public void Clear()
        {
            owner.SuspendLayout();
            foreach (GControl c in Snapshot()) owner.Controls.Remove(c);
            owner.ResumeLayout();
        }

        public IEnumerator<GControl> GetEnumerator()
        {
            return Snapshot().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
