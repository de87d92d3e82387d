/*
 * Shows one call-history entry as a list row: contact name or number, avatar, phone, call type,
 * date, duration and location, with recovered entries tinted orange. The constructor only stores
 * the call and the contact list, and OnLoad then runs LoadCalls. LoadCalls looks the number up
 * among the contacts and fills the labels and sub-item columns through the formatting helpers.
 * Selection changes swap the avatar overlay skin, and InitCheckBox hands the designer-built
 * checkbox to the base list item.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using GALTENEX.UI.Utils;
using WUL.Ctrls;
using WUL.Localization;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOS.PrivacyErase
{
	[ToolboxItem(false)]
	internal class CallHistoryListItem : GCustomListViewItem
	{
		#region Variable

		/// <summary>
		/// The call this row displays. Setting it through CallLogItem does not re-run LoadCalls, so
		/// the visible text keeps showing the earlier call.
		/// </summary>
		private ICallItem curCall;
		private IContactList contacts;

		private System.ComponentModel.IContainer components;
		private GCustomListViewSubItem CallName;
		private GCustomListViewSubItem CallDate;
		private GCustomListViewSubItem CallType;
		private GCustomListViewSubItem CallDuration;

		private GCheckBox checkBoxSelect;
		private GLabel lbName;
		private GImage imgContactHeader;
		private GLabel lbPhone;
		private GPanel gPanel1;
		private GImage imgHeadCover;
        private GCustomListViewSubItem CallLocation;

		#endregion

		#region Constructor and Destructor
		public CallHistoryListItem(ICallItem call, IContactList contacts)
		{
			InitializeComponent();

            this.curCall = call;
            this.contacts = contacts;
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Filling happens at load time rather than in the constructor, so the designer
			// controls already exist when their text is set.
			LoadCalls(curCall);
		}

        public void LoadCalls(ICallItem callInfo)
        {
            // Any exception is only traced, so a failure partway leaves the fields set before it
            // and skips the rest, including the recovered tint.
            try
            {
				IContact contact = iOS12Helper.FindContactByNumberOrEmail(contacts, callInfo.Number);
				if( contact != null )
				{
					lbName.Text = contact.FullName;
					if( contact.PictureData != null )
					{
						// The skin is cleared before the decoded photo is assigned, so the photo
						// is shown instead of the placeholder skin.
						imgContactHeader.SkinName = string.Empty;
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'Image' is unsupported on: 'ios', 'maccatalyst', 'tvos'
						Image image = Image.FromStream(new MemoryStream(contact.PictureData));
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'Image' is unsupported on: 'ios', 'maccatalyst', 'tvos'
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'Bitmap' is unsupported on: 'ios', 'maccatalyst', 'tvos'
						// The photo is rescaled to the image control's own size, which the
						// designer sets to 40 by 40.
						imgContactHeader.Image = new Bitmap(image, imgContactHeader.Size);
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'Bitmap' is unsupported on: 'ios', 'maccatalyst', 'tvos'
						imgHeadCover.Visible = true;
					}
					else
					{
						imgContactHeader.SkinName = "BigWhatsAppContact";
						imgHeadCover.Visible = false;
					}
				}
				else
				{
					// With no matching contact, the row falls back to the name stored on the call,
					// then to the number itself.
					if( callInfo.ContactName != null )
					{
						lbName.Text = callInfo.ContactName;
					}
					else
					{
						lbName.Text = GetPhoneNumber( callInfo.Number );
					}
					imgHeadCover.Visible = false;
				}
				lbPhone.Text = GetPhoneNumber( callInfo.Number );
				CallType.Text = GetCallType( callInfo.CallType );
				CallDate.Text = DataTimeToString( callInfo.Time );
				// Duration is truncated to whole seconds before formatting.
				CallDuration.Text = GetCallDuration( (int) callInfo.Duration.TotalSeconds );
				CallLocation.Text = callInfo.Location;

				// Recovered items have every text field drawn in orange, RGB 255,120,0, instead of
				// the designer grey of 102,102,102.
				if( IRecoveryDataItemHelper.IsRecovered( callInfo ) )
				{
					lbName.ForeColor = lbPhone.ForeColor
						= CallType.ForeColor
						= CallDate.ForeColor
						= CallDuration.ForeColor
						= CallLocation.ForeColor
						= System.Drawing.Color.FromArgb(255, 120, 0);
				}
            }
            catch (Exception ex)
            {
				Trace.WriteLine( "[CalllogListUIItem] - LoadCalls Expetion: " + ex.Message );
            }
        }

        /// <summary>
        /// Returns "UnKnown" for a null or empty number, or one starting with "-" or "_". For
        /// example, "-1" becomes "UnKnown".
        /// </summary>
        public string GetPhoneNumber(string strPhone)
        {
            if (string.IsNullOrEmpty(strPhone))
                strPhone = "UnKnown";
            else
                if (strPhone.StartsWith("-") || strPhone.StartsWith("_"))
                    strPhone = "UnKnown";

            return strPhone;
        }

        /// <summary>
        /// Only times from 1 October 2000 up to one year after now, both ends inclusive, are shown,
        /// converted to local time. A time of zero ticks, or one outside that range, gives an empty
        /// string.
        /// </summary>
        public static string DataTimeToString(DateTime time)
        {
            DateTime dtOld = new DateTime(2000, 10, 1);
            DateTime dtNew = DateTime.Now.AddYears(1);
            if (time.Ticks > 0)
            {
                if ((DateTime.Compare(time, dtOld) >= 0 && DateTime.Compare(time, dtNew) <= 0))
                {
                    return time.ToLocalTime().ToString();
                }
            }

            return string.Empty;
        }

		/// <summary>
		/// Splits seconds into hours, minutes and seconds. For example, 3725 gives 1 hour and 125
		/// seconds left over, which is 2 minutes 5 seconds, so the result is "01:02:05".
		/// </summary>
		private string GetCallDuration(int duration)
		{
			int temp1 = duration / 3600;
			int temp2 = duration % 3600;

			int temp21 = temp2 / 60;
			int temp22 = temp2 % 60;

			return string.Format("{0:D2}:{1:D2}:{2:D2}", temp1, temp21, temp22);
		}

        /// <summary>
        /// Both outgoing spellings map to the same text. Any value not listed falls to the Unknown
        /// text, using the English fallback when no translation exists.
        /// </summary>
        public static string GetCallType(CallType type)
        {
            string callType = "";
			switch(type)
			{
				case ZALRELIN.Device.CallType.kCallRecord_Incoming:
					callType = ML.GetText("INF_CallIncoming", "Incoming");
					break;

				case ZALRELIN.Device.CallType.kCallRecord_Outgoing:
				case ZALRELIN.Device.CallType.kCallRecord_OutGoing:
					callType = ML.GetText("INF_CallOutgoing", "Outgoing");
					break;

				case ZALRELIN.Device.CallType.kCallRecord_Missed:
					callType = ML.GetText("INF_CallMissed", "Missed");
					break;

				case ZALRELIN.Device.CallType.kCallRecord_Unknow:
					callType = ML.GetText("INF_CallUnknown", "Unknown");
					break;

				case ZALRELIN.Device.CallType.kCallRecord_Rejected:
					callType = ML.GetText("INF_CallRejected", "Rejected");
					break;

				default:
					callType = ML.GetText("INF_CallUnknown", "Unknown");
					break;
			}
	
            return callType;
        }

        protected override GCheckBox InitCheckBox()
        {
            return this.checkBoxSelect;
        }

        /// <summary>
        /// The overlay skin variant ending in (4) marks the row as selected. The one ending in (3),
        /// also the designer's initial skin, marks it as unselected.
        /// </summary>
        protected override void OnSelectedChanged(GCustomListSelectItemEventArgs e)
        {
            base.OnSelectedChanged(e);
			if (e.NewState)
				this.imgHeadCover.SkinName = "BigWhatsAppContact(4)";
			else
				this.imgHeadCover.SkinName = "BigWhatsAppContact(3)";
        }

        #region Properties

        public ICallItem CallLogItem
        {
            get { return this.curCall; }
            set { this.curCall = value; }
        }

        public string ContactName
        {
            // Returns whatever the name label shows, which may be a contact name, the call's own
            // name, or a number.
            get { return this.lbName.Text; }
        }
        #endregion
		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.CallName = new WUL.Ctrls.GCustomListViewSubItem();
			this.gPanel1 = new WUL.Ctrls.GPanel();
			this.imgContactHeader = new WUL.Ctrls.GImage();
			this.imgHeadCover = new WUL.Ctrls.GImage();
			this.checkBoxSelect = new WUL.Ctrls.GCheckBox();
			this.lbPhone = new WUL.Ctrls.GLabel();
			this.lbName = new WUL.Ctrls.GLabel();
			this.CallDate = new WUL.Ctrls.GCustomListViewSubItem();
			this.CallType = new WUL.Ctrls.GCustomListViewSubItem();
			this.CallDuration = new WUL.Ctrls.GCustomListViewSubItem();
			this.CallLocation = new WUL.Ctrls.GCustomListViewSubItem();
			this.CallName.SuspendLayout();
			this.gPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)( this.imgContactHeader ) ).BeginInit();
			((System.ComponentModel.ISupportInitialize)( this.imgHeadCover ) ).BeginInit();
			this.SuspendLayout();
			// 
			// CallName
			// 
			this.CallName.GControls.AddRange( new WUL.Ctrls.GControl[] {
            this.gPanel1,
            this.checkBoxSelect,
            this.lbPhone,
            this.lbName} );
			this.CallName.Name = "CallName";
			this.CallName.Width = 298;
			// 
			// gPanel1
			// 
			this.gPanel1.GControls.AddRange( new WUL.Ctrls.GControl[] {
            this.imgContactHeader,
            this.imgHeadCover} );
			this.gPanel1.Location = new System.Drawing.Point( 57, 9 );
			this.gPanel1.Name = "gPanel1";
			this.gPanel1.Size = new System.Drawing.Size( 42, 42 );
			// 
			// imgContactHeader
			// 
			this.imgContactHeader.Location = new System.Drawing.Point( 1, 1 );
			this.imgContactHeader.Name = "imgContactHeader";
			this.imgContactHeader.Size = new System.Drawing.Size( 40, 40 );
			this.imgContactHeader.SkinName = "BigWhatsAppContact";
			// 
			// imgHeadCover
			// 
			this.imgHeadCover.Location = new System.Drawing.Point( 1, 1 );
			this.imgHeadCover.Name = "imgHeadCover";
			this.imgHeadCover.Size = new System.Drawing.Size( 40, 40 );
			this.imgHeadCover.SkinName = "BigWhatsAppContact(3)";
			// 
			// checkBoxSelect
			// 
			this.checkBoxSelect.ContentLayout = System.Drawing.ContentAlignment.MiddleCenter;
			this.checkBoxSelect.Location = new System.Drawing.Point( 0, 7 );
			this.checkBoxSelect.Name = "checkBoxSelect";
			this.checkBoxSelect.Size = new System.Drawing.Size( 36, 47 );
			this.checkBoxSelect.Spacing = 0;
			this.checkBoxSelect.TabIndex = 3;
			this.checkBoxSelect.TabStop = true;
			// 
			// lbPhone
			// 
			this.lbPhone.Anchor = ((System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) );
			this.lbPhone.AutoEllipsis = true;
			this.lbPhone.Font = new System.Drawing.Font( "Tahoma", 9.5F );
			this.lbPhone.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
			this.lbPhone.Location = new System.Drawing.Point( 108, 30 );
			this.lbPhone.MinimumSize = new System.Drawing.Size( 50, 13 );
			this.lbPhone.Name = "lbPhone";
			this.lbPhone.Size = new System.Drawing.Size( 192, 20 );
			this.lbPhone.TabIndex = 4;
			this.lbPhone.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.lbPhone.WordWrap = false;
			// 
			// lbName
			// 
			this.lbName.Anchor = ((System.Windows.Forms.AnchorStyles)( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left ) | System.Windows.Forms.AnchorStyles.Right ) );
			this.lbName.AutoEllipsis = true;
			this.lbName.Font = new System.Drawing.Font( "Tahoma", 9.5F, System.Drawing.FontStyle.Bold );
			this.lbName.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
			this.lbName.Location = new System.Drawing.Point( 108, 8 );
			this.lbName.MinimumSize = new System.Drawing.Size( 50, 13 );
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size( 192, 20 );
			this.lbName.TabIndex = 4;
			this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbName.WordWrap = false;
			// 
			// CallDate
			// 
			this.CallDate.Name = "CallDate";
			this.CallDate.Width = 200;
			// 
			// CallType
			// 
			this.CallType.Name = "CallType";
			this.CallType.Width = 100;
			// 
			// CallDuration
			// 
			this.CallDuration.Name = "CallDuration";
			this.CallDuration.Width = 100;
			// 
			// CallLocation
			// 
			this.CallLocation.Name = "CallLocation";
			this.CallLocation.Width = 110;
			// 
			// CallHistoryListItem
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Font = new System.Drawing.Font( "Tahoma", 9.5F );
			this.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ) );
			this.GControls.AddRange( new WUL.Ctrls.GControl[] {
            this.CallName,
            this.CallLocation,
            this.CallDate,
            this.CallType,
            this.CallDuration} );
			this.Name = "CallHistoryListItem";
			this.Size = new System.Drawing.Size( 828, 60 );
			this.SubItems.AddRange( new WUL.Ctrls.GCustomListViewSubItem[] {
            this.CallName,
            this.CallLocation,
            this.CallDate,
            this.CallType,
            this.CallDuration} );
			this.View = System.Windows.Forms.View.Details;
			this.CallName.ResumeLayout( false );
			this.gPanel1.ResumeLayout( false );
			((System.ComponentModel.ISupportInitialize)( this.imgContactHeader ) ).EndInit();
			((System.ComponentModel.ISupportInitialize)( this.imgHeadCover ) ).EndInit();
			this.ResumeLayout( false );

		}
		#endregion
	}
}
