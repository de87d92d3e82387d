// Stand-in for the outside WAF.Trial trial window: a plain WinForms form saying the feature needs a licence, with Buy Now, Sign In and Continue Trial.
using System;
using System.Drawing;
using System.Windows.Forms;
using Syromex.AppFramework.Foundation;

namespace Syromex.AppFramework.Trial
{
    internal sealed class TrialForm : Form
    {
        readonly EventHandler buyClick;
        readonly EventHandler registerClick;
        readonly EventHandler tryClick;

        public TrialForm(int pid, EventHandler buyClick, EventHandler registerClick, EventHandler tryClick)
        {
            this.buyClick = buyClick;
            this.registerClick = registerClick;
            this.tryClick = tryClick;
            Text = "Trial Version";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            Label message = new Label
            {
                AutoSize = true,
                MaximumSize = new Size(360, 0),
                Text = string.Format("You are using the trial version (product {0}). This feature needs a licence: buy one, or sign in with the account that holds it.", pid),
            };
            Button buy = new Button { Text = "Buy Now", AutoSize = true };
            Button signIn = new Button { Text = "Sign In", AutoSize = true };
            Button tryIt = new Button { Text = "Continue Trial", AutoSize = true };
            if (WAF.Color != Color.Empty)
            {
                buy.BackColor = WAF.Color;
            }
            buy.Click += OnBuy;
            signIn.Click += OnSignIn;
            tryIt.Click += OnTry;
            CancelButton = tryIt;

            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
            buttons.Controls.Add(tryIt);
            buttons.Controls.Add(signIn);
            buttons.Controls.Add(buy);
            FlowLayoutPanel layout = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.TopDown, Dock = DockStyle.Fill };
            layout.Controls.Add(message);
            layout.Controls.Add(buttons);
            Controls.Add(layout);
        }

        void OnBuy(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            if (buyClick != null)
            {
                buyClick(this, e);
            }
        }

        void OnSignIn(object sender, EventArgs e)
        {
            if (registerClick != null)
            {
                registerClick(this, e);
            }
            else
            {
                WAF.ShowLoginForm(Handle);
            }
        }

        void OnTry(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            if (tryClick != null)
            {
                tryClick(this, e);
            }
        }
    }
}
