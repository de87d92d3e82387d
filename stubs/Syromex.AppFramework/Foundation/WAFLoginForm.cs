// Stand-in for the outside WAF sign-in window: a plain WinForms form whose Sign In is always refused by the (absent) licence server.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syromex.AppFramework.Foundation
{
    internal sealed class WAFLoginForm : Form
    {
        readonly TextBox email = new TextBox { Width = 260 };
        readonly TextBox password = new TextBox { Width = 260, UseSystemPasswordChar = true };
        readonly Label status = new Label { AutoSize = true, MaximumSize = new Size(320, 0), ForeColor = Color.Firebrick };

        public WAFLoginForm()
        {
            Text = "Sign In";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            Button signIn = new Button { Text = "Sign In", AutoSize = true };
            Button cancel = new Button { Text = "Cancel", AutoSize = true, DialogResult = DialogResult.Cancel };
            if (WAF.Color != Color.Empty)
            {
                signIn.BackColor = WAF.Color;
            }
            signIn.Click += OnSignIn;
            AcceptButton = signIn;
            CancelButton = cancel;

            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(signIn);
            FlowLayoutPanel layout = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Fill };
            layout.Controls.Add(new Label { Text = "Email", AutoSize = true });
            layout.Controls.Add(email);
            layout.Controls.Add(new Label { Text = "Password", AutoSize = true });
            layout.Controls.Add(password);
            layout.Controls.Add(status);
            layout.Controls.Add(buttons);
            Controls.Add(layout);
        }

        void OnSignIn(object sender, EventArgs e)
        {
            WAFLog.Write("Sign-in refused for " + (email.Text.Length == 0 ? "(no email)" : "an account"));
            status.Text = "Sign-in failed: the licence server did not accept this account.";
            password.Clear();
        }
    }
}
