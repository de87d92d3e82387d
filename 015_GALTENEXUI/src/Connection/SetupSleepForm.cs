/*
 * Shows a fixed-size modal notice with a title, a reconnect tip and a skinned image for a device
 * that is asleep or poorly connected. The static ShowDialog creates a new form for each call and
 * keeps it in a static field. It declines to open a second form while the stored one is visible.
 * CloseCurrent ends the stored dialog from elsewhere with a chosen result.
 */
using System.Windows.Forms;
using GALTENEX.UI.Forms.Dialogs;

using Syromex.DrFone.Common.GATracker;
using ZALRELIN.Device;
using ZALRELIN.Device.Management;
using GALTENEX.UI.Forms;
using WUL.Ctrls;

namespace GALTENEX.UI.Connection
{
    public class SetupSleepForm : GHostForm
    {
        private IMobileDevice device;
        private static SetupSleepForm instance;

        /// <summary>
        /// Returns DialogResult.None without showing anything when the stored form is still visible
        /// or the device is null. Otherwise it replaces the stored form and blocks until the modal
        /// dialog closes.
        /// </summary>
        public static DialogResult ShowDialog(IWin32Window owner, IMobileDevice device)
        {
            if (instance != null && instance.Visible)
            {
                return DialogResult.None;
            }
            else if (device != null)
            {
                instance = new SetupSleepForm(device);
                return instance.ShowDialog(owner);
            }
            else
            {
                return DialogResult.None;
            }
        }

        private System.ComponentModel.IContainer components;
        private GLabel labSleepTitle;
        private GLabel labTip1;
        private GImage imgSleep;

        public SetupSleepForm(IMobileDevice device)
        {
            InitializeComponent();

            this.device = device;
        }

        /// <summary>
        /// A null device matches whatever form is stored. Setting DialogResult on a form shown
        /// modally closes it, and the result becomes that ShowDialog call's return value.
        /// </summary>
        public static void CloseCurrent(IMobileDevice device, DialogResult result)
        {
            if (instance != null)
            {
                if (device == null || instance.device == device)
                {
                    instance.DialogResult = result;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labSleepTitle = new WUL.Ctrls.GLabel();
            this.labTip1 = new WUL.Ctrls.GLabel();
            this.imgSleep = new WUL.Ctrls.GImage();
            ((System.ComponentModel.ISupportInitialize)(this.imgSleep)).BeginInit();
            this.SuspendLayout();
            // 
            // labSleepTitle
            // 
            this.labSleepTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labSleepTitle.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.labSleepTitle.Location = new System.Drawing.Point(30, 4);
            this.labSleepTitle.Name = "labSleepTitle";
            this.labSleepTitle.Size = new System.Drawing.Size(549, 43);
            this.labSleepTitle.TabIndex = 4;
            this.labSleepTitle.Text = "Oops! Your device is sleeping or not well connected. Here are some tips.";
            this.labSleepTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // labTip1
            // 
            this.labTip1.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labTip1.ForeColor = System.Drawing.Color.FromArgb(74, 74, 74);
            this.labTip1.Location = new System.Drawing.Point(30, 53);
            this.labTip1.Name = "labTip1";
            this.labTip1.Size = new System.Drawing.Size(549, 33);
            this.labTip1.TabIndex = 3;
            this.labTip1.Text = "Reconnect this Android device to this PC via USB.";
            // 
            // imgSleep
            // 
            this.imgSleep.Location = new System.Drawing.Point(45, 89);
            this.imgSleep.Name = "imgSleep";
            this.imgSleep.Size = new System.Drawing.Size(500, 200);
            this.imgSleep.SkinName = "AndroidSleepImg";
            this.imgSleep.TabIndex = 2;
            // 
            // SetupSleepForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(590, 330);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.FullSkin = true;
            this.GControls.Add(this.labSleepTitle);
            this.GControls.Add(this.labTip1);
            this.GControls.Add(this.imgSleep);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetupSleepForm";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Notice";
            ((System.ComponentModel.ISupportInitialize)(this.imgSleep)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
