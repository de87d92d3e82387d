// Replacement for the outside WUL.Ctrls.GSpinEdit skinned spin box: a G control holding a plain WinForms NumericUpDown.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>A whole-number spin box from Minimum up.</summary>
    public class GSpinEdit : GControl
    {
        readonly NumericUpDown upDown;

        public event EventHandler ValueChanged;

        public GSpinEdit()
        {
            upDown = new NumericUpDown();
            upDown.BorderStyle = BorderStyle.FixedSingle;
            upDown.BackColor = SystemColors.Window;
            upDown.Dock = DockStyle.Fill;
            upDown.DecimalPlaces = 0;
            upDown.Minimum = 0;
            upDown.Maximum = int.MaxValue;
            upDown.ValueChanged += OnInnerValueChanged;
            upDown.TextChanged += OnInnerTextChanged;
            ButtonWidth = 16;
            Controls.Add(upDown);
        }

        [DefaultValue(0)]
        public int Minimum
        {
            get { return (int)upDown.Minimum; }
            set { upDown.Minimum = value; }
        }

        [DefaultValue(0)]
        public int Value
        {
            get { return (int)upDown.Value; }
            set { upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, value)); }
        }

        /// <summary>Width of the up/down buttons; kept for callers (the plain box uses the system width).</summary>
        [DefaultValue(16)]
        public int ButtonWidth { get; set; }

        public override string Text
        {
            get { return upDown == null ? base.Text : upDown.Text; }
            set
            {
                if (upDown == null) base.Text = value;
                else upDown.Text = value;
            }
        }

        void OnInnerValueChanged(object sender, EventArgs e)
        {
            EventHandler handler = ValueChanged;
            if (handler != null) handler(this, e);
        }

        void OnInnerTextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }
    }
}
