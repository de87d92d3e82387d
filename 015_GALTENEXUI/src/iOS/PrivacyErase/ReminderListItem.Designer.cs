using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Ctrls;
using System.Diagnostics;
using WUL.Localization;
using DrFoneTool.EraseData;
using GALTENEX.Utils;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [ToolboxItem(false)]
    partial class ReminderListItem : GCustomListViewItem
    {
        private ZALRELIN.Device.IReminder reminder;
        public ReminderListItem(ZALRELIN.Device.IReminder reminder)
        {
            InitializeComponent();
            this.reminder = reminder;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadReminder();
        }

        public void LoadReminder()
        {
            try
            {
                this.lbName.Text = this.reminder.Title;
                if (this.reminder.DueTime.Date == DateTime.MinValue)
                    this.DateItem.Text = string.Empty;
                else
                    this.DateItem.Text = this.reminder.DueTime.ToString("MM/dd/yyyy HH:mm");
                this.ListItem.Text = this.reminder.List;
                switch (this.reminder.Priority)
                {
                    case ZALRELIN.Device.ReminderPriorityLevel.High:
                        this.PriorityItem.Text = ML.GetText("DR_BR_ReminderHigh", "High");
                        break;
                    case ZALRELIN.Device.ReminderPriorityLevel.Medium:
                        this.PriorityItem.Text = ML.GetText("DR_BR_ReminderMedium", "Medium");
                        break;
                    case ZALRELIN.Device.ReminderPriorityLevel.Low:
                        this.PriorityItem.Text = ML.GetText("DR_BR_ReminderLow", "Low");
                        break;
                    case ZALRELIN.Device.ReminderPriorityLevel.None:
                        this.PriorityItem.Text = ML.GetText("DR_BR_ReminderNone", "None");
                        break;
                }
                this.LocationItem.Text = this.reminder.LocationTitle;
                this.StatusItem.Text = this.reminder.CompletionTime.Date == DateTime.MinValue.Date ? ML.GetText("DR_BR_ReminderStatus2", "Uncompleted") : ML.GetText("DR_BR_ReminderStatus1", "Completed");
                this.NoteItem.Text = this.reminder.Description;
                if (reminder.IsRecovered())
                {
                    this.lbName.ForeColor = this.DateItem.ForeColor = this.ListItem.ForeColor = this.PriorityItem.ForeColor = this.LocationItem.ForeColor =
                        this.StatusItem.ForeColor = this.NoteItem.ForeColor = Color.FromArgb(255, 120, 0);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[CalendarListUIItem] - Expetion: " + ex.Message);
            }
        }

        protected override GCheckBox InitCheckBox()
        {
            return this.checkBoxSelect;
        }

        public ZALRELIN.Device.IReminder Reminder
        {
            get { return reminder; }
        }
    }
}
