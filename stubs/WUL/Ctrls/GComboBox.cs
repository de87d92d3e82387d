// Replacement for the outside WUL.Ctrls.GComboBox skinned combo box: a G control holding a plain WinForms ComboBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>A combo box; its events come from this control.</summary>
    public class GComboBox : GControl
    {
        readonly ComboBox comboBox;

        public event EventHandler SelectedIndexChanged;

        public GComboBox()
        {
            comboBox = new ComboBox();
            comboBox.BackColor = SystemColors.Window;
            comboBox.Dock = DockStyle.Fill;
            comboBox.SelectedIndexChanged += OnInnerSelectedIndexChanged;
            comboBox.TextChanged += OnInnerTextChanged;
            Controls.Add(comboBox);
        }

        [Browsable(false)]
        public ComboBox.ObjectCollection Items
        {
            get { return comboBox.Items; }
        }

        [Browsable(false), DefaultValue(-1)]
        public int SelectedIndex
        {
            get { return comboBox.SelectedIndex; }
            set { comboBox.SelectedIndex = value; }
        }

        [Browsable(false)]
        public object SelectedItem
        {
            get { return comboBox.SelectedItem; }
            set { comboBox.SelectedItem = value; }
        }

        [DefaultValue(ComboBoxStyle.DropDown)]
        public ComboBoxStyle DropDownStyle
        {
            get { return comboBox.DropDownStyle; }
            set { comboBox.DropDownStyle = value; }
        }

        public int DropDownHeight
        {
            get { return comboBox.DropDownHeight; }
            set { comboBox.DropDownHeight = value; }
        }

        public int ItemHeight
        {
            get { return comboBox.ItemHeight; }
            set { comboBox.ItemHeight = value; }
        }

        public override string Text
        {
            get { return comboBox == null ? base.Text : comboBox.Text; }
            set
            {
                if (comboBox == null) base.Text = value;
                else comboBox.Text = value;
            }
        }

        void OnInnerSelectedIndexChanged(object sender, EventArgs e)
        {
            EventHandler handler = SelectedIndexChanged;
            if (handler != null) handler(this, e);
        }

        void OnInnerTextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }

        /// <summary>The inner box takes the Font of this control, but keeps its own ForeColor: it is handed on.</summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            comboBox.ForeColor = ForeColor;
        }
    }
}
