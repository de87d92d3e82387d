// Replacement for the outside WUL.Ctrls.GEdit skinned text box: a G control holding a plain WinForms TextBox.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>A one-line text box; NumberOnly keeps it to digits.</summary>
    public class GEdit : GControl
    {
        readonly TextBox textBox;
        bool numberOnly;

        public GEdit()
        {
            textBox = new TextBox();
            textBox.BorderStyle = BorderStyle.FixedSingle;
            textBox.BackColor = SystemColors.Window;
            textBox.Dock = DockStyle.Fill;
            textBox.TextChanged += OnInnerTextChanged;
            textBox.KeyPress += OnInnerKeyPress;
            Controls.Add(textBox);
        }

        public override string Text
        {
            get { return textBox == null ? base.Text : textBox.Text; }
            set
            {
                if (textBox == null) base.Text = value;
                else textBox.Text = value;
            }
        }

        [DefaultValue(32767)]
        public int MaxLength
        {
            get { return textBox.MaxLength; }
            set { textBox.MaxLength = value; }
        }

        /// <summary>Only digits can be typed or pasted.</summary>
        [DefaultValue(false)]
        public bool NumberOnly
        {
            get { return numberOnly; }
            set
            {
                numberOnly = value;
                if (value) textBox.Text = Digits(textBox.Text);
            }
        }

        [DefaultValue(HorizontalAlignment.Left)]
        public HorizontalAlignment TextAlign
        {
            get { return textBox.TextAlign; }
            set { textBox.TextAlign = value; }
        }

        /// <summary>Name of the frame skin ("Edit", "RedEdit" ...); not shipped, so only kept.</summary>
        [DefaultValue(null)]
        public string SkinName { get; set; }

        public new bool Focus()
        {
            return textBox.Focus();
        }

        public void SelectAll()
        {
            textBox.SelectAll();
        }

        static string Digits(string text)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            foreach (char c in text)
                if (c >= '0' && c <= '9') sb.Append(c);
            return sb.ToString();
        }

        void OnInnerKeyPress(object sender, KeyPressEventArgs e)
        {
            if (numberOnly && !char.IsControl(e.KeyChar) && (e.KeyChar < '0' || e.KeyChar > '9'))
                e.Handled = true;
        }

        void OnInnerTextChanged(object sender, EventArgs e)
        {
            if (numberOnly)
            {
                string digits = Digits(textBox.Text);
                if (digits != textBox.Text)
                {
                    textBox.Text = digits;
                    textBox.SelectionStart = digits.Length;
                    return;
                }
            }
            OnTextChanged(e);
        }

        /// <summary>The inner box takes the Font of this control, but keeps its own ForeColor: it is handed on.</summary>
        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            textBox.ForeColor = ForeColor;
        }
    }
}
