// Replacement for the outside Syromex.DrFone.Common.MsgBox message-box window: a plain WinForms dialog with an icon, the text and a row of buttons.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Syromex.DrFone.Common.MsgBox
{
    public class MessageForm : Form
    {
        private static readonly List<MessageForm> openForms = new List<MessageForm>();

        private readonly FlowLayoutPanel buttonPanel;

        /// <param name="showCloseBox">Whether the title bar has a close box; closing with it
        /// answers Cancel.</param>
        public MessageForm(string text, MessageBoxIcon icon, bool showCloseBox)
        {
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ControlBox = showCloseBox;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            TableLayoutPanel layout = new TableLayoutPanel();
            layout.AutoSize = true;
            layout.ColumnCount = 2;
            layout.RowCount = 2;
            layout.Dock = DockStyle.Fill;

            Icon image = GetIcon(icon);
            if (image != null)
            {
                PictureBox picture = new PictureBox();
                picture.Size = new Size(32, 32);
                picture.Image = image.ToBitmap();
                picture.Margin = new Padding(0, 0, 12, 12);
                layout.Controls.Add(picture, 0, 0);
            }

            Label label = new Label();
            label.AutoSize = true;
            label.MaximumSize = new Size(400, 0);
            label.Text = text ?? string.Empty;
            label.Margin = new Padding(0, 8, 0, 12);
            layout.Controls.Add(label, 1, 0);

            buttonPanel = new FlowLayoutPanel();
            buttonPanel.AutoSize = true;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Anchor = AnchorStyles.Right;
            buttonPanel.WrapContents = false;
            layout.Controls.Add(buttonPanel, 0, 1);
            layout.SetColumnSpan(buttonPanel, 2);

            Controls.Add(layout);
        }

        /// <summary>
        /// Adds a button that closes the box with the given result; the first added is the
        /// default button. Empty text adds nothing.
        /// </summary>
        protected Button AddButton(string text, DialogResult result)
        {
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            Button button = new Button();
            button.Text = text;
            button.DialogResult = result;
            button.AutoSize = true;
            button.MinimumSize = new Size(80, 26);
            // Right-to-left flow: buttons added later go to the left of earlier ones.
            buttonPanel.Controls.Add(button);
            if (AcceptButton == null)
            {
                AcceptButton = button;
            }
            return button;
        }

        private static Icon GetIcon(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    return SystemIcons.Error;
                case MessageBoxIcon.Question:
                    return SystemIcons.Question;
                case MessageBoxIcon.Warning:
                    return SystemIcons.Warning;
                case MessageBoxIcon.Information:
                    return SystemIcons.Information;
                default:
                    return null;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            lock (openForms)
            {
                openForms.Add(this);
            }
            base.OnShown(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            lock (openForms)
            {
                openForms.Remove(this);
            }
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Closes every message box still open; each answers Cancel.
        /// </summary>
        internal static void CloseAllOpen()
        {
            MessageForm[] forms;
            lock (openForms)
            {
                forms = openForms.ToArray();
            }
            foreach (MessageForm form in forms)
            {
                if (form.IsDisposed)
                {
                    continue;
                }
                if (form.InvokeRequired)
                {
                    form.BeginInvoke(new MethodInvoker(form.Close));
                }
                else
                {
                    form.Close();
                }
            }
        }
    }
}
