/*
 * Shows one calendar event as a row of a detailed list view, with a selection checkbox and title,
 * place, start, end and description columns. The constructor only stores the event; the columns
 * are filled by LoadCalendar when the control loads, so the designer controls exist before any
 * text is set.
 */
using System;
using System.Diagnostics;

using WUL.Ctrls;
using WUL.Localization;
using ZALRELIN.Device;
using System.Drawing;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    [System.ComponentModel.ToolboxItem(false)]
    internal partial class CalendarListItem : GCustomListViewItem
    {
        public CalendarListItem(ICalendarEvent calendarEvent)
        {
            InitializeComponent();
            this.calendarEvent = calendarEvent;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Fills the columns only after base loading has run.
            this.LoadCalendar();
        }

        /// <summary>
        /// Any exception is caught and written to the trace, so a failing event can leave some
        /// columns empty instead of stopping the list.
        /// </summary>
        public void LoadCalendar()
        {
            try
            {
                // Recovered events show every text column in one highlight color.
                if (IRecoveryDataItemHelper.IsRecovered(calendarEvent))
                {
                    this.lbName.ForeColor = this.LocationItem.ForeColor = this.StartDateItem.ForeColor = this.EndDateItem.ForeColor = this.NoteItem.ForeColor = Color.FromArgb(255, 120, 0);
                }
                this.lbName.Text = calendarEvent.Title;
                this.LocationItem.Text = calendarEvent.Place;
                DateTime startDateTime = new DateTime();
                DateTime endDateTime = new DateTime();

                startDateTime = calendarEvent.StartTime;
                // The start time is shown eight hours earlier than stored; timed events shift the
                // end time by the same amount.
                startDateTime = startDateTime.Subtract(new TimeSpan(8, 0, 0));
                endDateTime = calendarEvent.EndTime;

                if (calendarEvent.AllDay)
                {
                    // For example, start 03/05 08:00 and end 03/07 08:00 give 2 days, so the
                    // shifted start 03/05 00:00 yields an end of 03/07 00:00.
                    TimeSpan dateSpan = endDateTime.Date - calendarEvent.StartTime.Date;
                    double days = dateSpan.TotalDays;

                    // In year 1604 the year is left out of the text.
                    if (startDateTime.Year == 1604)
                    {
                        this.StartDateItem.Text = startDateTime.Date.ToString("MM/dd HH:mm");
                    }
                    else
                    {
                        this.StartDateItem.Text = startDateTime.Date.ToString("MM/dd/yyyy HH:mm");
                    }
                    endDateTime = startDateTime.Date.AddDays(days);
                    // Taking off one second turns 03/07 00:00 into 03/06 23:59, the last second of
                    // the final day.
                    DateTime tempEndDate = endDateTime.Subtract(new TimeSpan(0, 0, 1));
                    if (tempEndDate.Year == 1604)
                    {
                        this.EndDateItem.Text = tempEndDate.ToString("MM/dd HH:mm");
                    }
                    else
                    {
                        this.EndDateItem.Text = tempEndDate.ToString("MM/dd/yyyy HH:mm");
                    }                    
                }
                else
                {
                    this.StartDateItem.Text = startDateTime.ToString("MM/dd/yyyy HH:mm");
                    this.EndDateItem.Text = endDateTime.Subtract(new TimeSpan(8, 0, 0)).ToString("MM/dd/yyyy HH:mm");
                }

                this.NoteItem.Text = calendarEvent.Description;
            }
            catch(Exception e)
            {
                Trace.WriteLine("[CalendarListUIItem] - Expetion: " + e.Message);
            }
        }

        /// <summary>
        /// Hands the designer's checkbox to the base item as its selection box.
        /// </summary>
        protected override GCheckBox InitCheckBox()
        {
            return this.checkBoxSelect;
        }

        public ICalendarEvent CalendarEvent { get { return calendarEvent; } }

        private ICalendarEvent calendarEvent;
    }
}
