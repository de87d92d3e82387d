/*
 * One row in the wipe progress list, showing a wipe step's name, a status icon and a status text.
 * The step is fixed at construction, and its display name is chosen in OnLoad; for the media and
 * reboot steps, the name depends on whether the current device is Android. Setting CurState swaps
 * the icon skin to match the state's numeric value, and it bolds the step name only while that
 * step is wiping.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using GALTENEX.UI.Main;
using WUL.Ctrls;
using WUL.Localization;
using GALTENEX.Utilities;
using GALTENEX.UI.Utils;
using ZALRELIN.Device;

namespace GALTENEX.UI.Controls
{
    [ToolboxItem(false)]
    public partial class WipingStepListItem : GUserControl
    {
        private WipeState curState;
        private WipePrivatedStep step;

        public WipingStepListItem(WipePrivatedStep step)
        {
            InitializeComponent();
            this.step = step;
            // Set through the property rather than the field, so the icon and font already match
            // Waiting before the control is shown.
            this.CurState = WipeState.Waiting;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A step not listed in the switch keeps this empty string, so its label shows no text.
            string stepText = string.Empty;
            switch (step)
            {
                case WipePrivatedStep.Photo:
                    stepText = MainConstant.PhotoWipeStep;
                    break;
                case WipePrivatedStep.MediaLib:
                    if (MainForm.CurrentDeivceIsAndroid)
                    {
                        stepText = MainConstant.EraseAndroidMediaStep;
                    }
                    else
                    {
                        stepText = MainConstant.EraseMediaStep;
                    }
                    break;
                case WipePrivatedStep.Privacy:
                    stepText = MainConstant.ErasePrivateDataStep;
                    break;
                case WipePrivatedStep.App:
                    stepText = MainConstant.EraseAppStep;
                    break;
                case WipePrivatedStep.FillDevice:
                    stepText = MainConstant.FillDeviceStep;
                    break;
                case WipePrivatedStep.RebootDevice:
                    if (MainForm.CurrentDeivceIsAndroid)
                    {
                        stepText = MainConstant.ResetAndroidFactoryStep;
                    }
                    else
                    {
                        stepText = MainConstant.ErasePrivateDataStep;
                    }
                    break;
            }
            this.lbStepName.Text = stepText;

        }

        public WipePrivatedStep Step
        {
            get
            {
                return step;
            }
        }

        public WipeState CurState
        {
            get
            {
                return curState;
            }
            set
            {
                curState = value;
                // The skin name carries the enum's integer value; a state whose value is 2 gives
                // "WipeStateImgs(2)". The designer starts the icon at "WipeStateImgs(0)".
                this.imgStatus.SkinName = string.Format("WipeStateImgs({0})", (int)curState);
                if (curState == WipeState.Wiping)
                {
                    // Each set builds a new Font from the current one and changes only its style,
                    // so the family and size stay as designed.
                    lbStepName.Font = new Font(lbStepName.Font, FontStyle.Bold);
                }
                else
                {
                    lbStepName.Font = new Font(lbStepName.Font, FontStyle.Regular);
                }
            }
        }

        public string StatusText
        {
            get { return this.lbStatus.Text; }
            set { this.lbStatus.Text = value; }
        }

    }
}
