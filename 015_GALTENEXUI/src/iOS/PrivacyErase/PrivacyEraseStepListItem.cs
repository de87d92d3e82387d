/*
 * Shows one row of a privacy-erase progress list, made of a status image, a step name and a short
 * status text. A row is built either from a PrivateCategory or directly from a WipePrivatedStep.
 * The category constructor converts the category to a step through ParseCategory2Step and sets
 * IsErasePrivacyData to true. The step constructor leaves Category at its zero value and sets
 * IsErasePrivacyData to false. Callers then drive the row through CurState, which swaps the image
 * skin and the name's font style, and through StatusText, which writes the status label.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using GALTENEX.UI.Controls;
using GALTENEX.UI.Utils;

using WML = WUL.Localization.ML;




namespace GALTENEX.UI.iOS.PrivacyErase
{
    using ZALRELIN = ZALRELIN.Device;

    [ToolboxItem(false)]
    public partial class PrivacyEraseStepListItem : WUL.Ctrls.GUserControl
    {
        #region prop
        /// <summary>
        /// Backing field for CurState. It is only changed through that setter, so the image skin
        /// and the name font always match the stored state.
        /// </summary>
        private WipeState curState;
        /// <summary>
        /// Fixed at construction. OnLanguageChanged uses it to choose the label text.
        /// </summary>
        private ZALRELIN.WipePrivatedStep step;
        /// <summary>
        /// Holds the category passed in, or the enum's zero value when the row was built from a
        /// step.
        /// </summary>
        private ZALRELIN.PrivateCategory category; 

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first because the CurState setter writes to imgStatus and
        /// lbStepName, which are created there. A category with no case in ParseCategory2Step, such
        /// as noCategory, throws InvalidEnumArgumentException. That happens after the child
        /// controls already exist.
        /// </summary>
        public PrivacyEraseStepListItem( ZALRELIN.PrivateCategory category)
        {
            this.InitializeComponent();
            CurState = WipeState.Waiting;
            IsErasePrivacyData = true;
            this.category = category;
            step = ParseCategory2Step(category);
        }

        /// <summary>
        /// Steps that have no category of their own, such as Drfoneid and ApplyResult, can only be
        /// shown through this constructor, because ParseCategory2Step never returns them.
        /// </summary>
        public PrivacyEraseStepListItem( ZALRELIN.WipePrivatedStep step)
        {
            this.InitializeComponent();
            this.CurState = WipeState.Waiting;
            IsErasePrivacyData = false;
            // Category stays at the enum's zero value here. A caller that needs the matching
            // category for a step can get it from ParseStep2Category.
            category = 0;
            this.step = step;
        } 
        #endregion

        #region Overrids

        /// <summary>
        /// The base handler runs before the label text is rebuilt from the step.
        /// </summary>
        protected override void OnLanguageChanged(System.EventArgs args)
        {
            base.OnLanguageChanged(args);

            // The switch has no default branch, so a step that is not listed leaves the name label
            // empty.
            string text = string.Empty;
            switch (step)
            {
                case ZALRELIN.WipePrivatedStep.Gallery:
                    text = MainConstant.PhotoWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.SafariCache:
                    text = MainConstant.SafariCacheWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.SafariHistory:
                    text = MainConstant.SafariHistoryWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.Calendar:
                    // Steps that have no MainConstant entry look up their text with WML.GetText.
                    // Each call passes a key and an English text.
                    text = WML.GetText("DR_Erase_Calendar_Step", "Erase Calendar");
                    break;

                case ZALRELIN.WipePrivatedStep.Call:
                    text = MainConstant.CallHistoryWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.Contacts:
                    text = MainConstant.ContactWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.SafariCookie:
                    text = MainConstant.SafariCookieWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.Kik:
                    text = WML.GetText("DR_Erase_Kik_Step", "Erase Kik");
                    break;

                case ZALRELIN.WipePrivatedStep.Line:
                    text = WML.GetText("DR_Erase_Line_Step", "Erase Line");
                    break;

                case ZALRELIN.WipePrivatedStep.Location:
                    text = WML.GetText("DR_Erase_Location_Step","Erase Location");
                    break;

                case ZALRELIN.WipePrivatedStep.Message:
                    text = MainConstant.MessageWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.MmsAttachment:
                    text = MainConstant.MsgAttachWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.Note:
                    text = MainConstant.NoteWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.Reminder:
                    text = WML.GetText("DR_Erase_Reminder_Step", "Erase Reminder");
                    break;

                case ZALRELIN.WipePrivatedStep.SafariBookmark:
                    text = MainConstant.SafariBookmarkWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.Viber:
                    text = WML.GetText("DR_Erase_Viber_Step", "Erase Viber");
                    break;

                case ZALRELIN.WipePrivatedStep.VoiceMemo:
                    text = MainConstant.VoiceMemoWipeStep;
                    break;

                case ZALRELIN.WipePrivatedStep.WhatsApp:
                    text = WML.GetText("DR_Erase_WhatsApp_Step", "Erase WhatsApp");
                    break;

                case ZALRELIN.WipePrivatedStep.WhatsAppAttach:
                    text = WML.GetText("DR_Erase_WhatsAppAttach_Step", "Erase WhatsApp Attachment");
                    break;
                // Drfoneid and ApplyResult have labels here but no category mapping in
                // ParseCategory2Step.
                case ZALRELIN.WipePrivatedStep.Drfoneid:

                    text = MainConstant.FillDeviceStep;

                    break;
                case ZALRELIN.WipePrivatedStep.ApplyResult:
                    text = MainConstant.ApplyResultStep;
                    break;
            }

            // The label is set on every call, so a language change replaces whatever text was
            // shown before.
            lbStepName.Text = text;
        }

        /// <summary>
        /// Maps each of 19 categories to exactly one step, and is the inverse of ParseStep2Category
        /// for those 19. For example, calls gives Call, and ParseStep2Category(Call) gives calls
        /// again. Any other value, including noCategory, reaches the default branch and throws
        /// InvalidEnumArgumentException.
        /// </summary>
        public static ZALRELIN.WipePrivatedStep ParseCategory2Step(ZALRELIN.PrivateCategory category)
        {
            switch (category)
            {
                case ZALRELIN.PrivateCategory.gallery:
                    return ZALRELIN.WipePrivatedStep.Gallery;

                case ZALRELIN.PrivateCategory.safariCache:
                    return ZALRELIN.WipePrivatedStep.SafariCache;

                case ZALRELIN.PrivateCategory.safariHistory:
                    return ZALRELIN.WipePrivatedStep.SafariHistory;

                case ZALRELIN.PrivateCategory.calendar:
                    return ZALRELIN.WipePrivatedStep.Calendar;

                case ZALRELIN.PrivateCategory.calls:
                    return ZALRELIN.WipePrivatedStep.Call;

                case ZALRELIN.PrivateCategory.contacts:
                    return ZALRELIN.WipePrivatedStep.Contacts;

                case ZALRELIN.PrivateCategory.safariCookies:
                    return ZALRELIN.WipePrivatedStep.SafariCookie;

                case ZALRELIN.PrivateCategory.kik:
                    return ZALRELIN.WipePrivatedStep.Kik;

                case ZALRELIN.PrivateCategory.line:
                    return ZALRELIN.WipePrivatedStep.Line;

                case ZALRELIN.PrivateCategory.locationDic:
                    return ZALRELIN.WipePrivatedStep.Location;

                case ZALRELIN.PrivateCategory.messages:
                    return ZALRELIN.WipePrivatedStep.Message;

                case ZALRELIN.PrivateCategory.mms:
                    return ZALRELIN.WipePrivatedStep.MmsAttachment;

                case ZALRELIN.PrivateCategory.notes:
                    return ZALRELIN.WipePrivatedStep.Note;

                case ZALRELIN.PrivateCategory.reminders:
                    return ZALRELIN.WipePrivatedStep.Reminder;

                case ZALRELIN.PrivateCategory.safariBookmark:
                    return ZALRELIN.WipePrivatedStep.SafariBookmark;

                case ZALRELIN.PrivateCategory.viber:
                    return ZALRELIN.WipePrivatedStep.Viber;

                case ZALRELIN.PrivateCategory.voiceMemos:
                    return ZALRELIN.WipePrivatedStep.VoiceMemo;

                case ZALRELIN.PrivateCategory.whatsApp:
                    return ZALRELIN.WipePrivatedStep.WhatsApp;

                case ZALRELIN.PrivateCategory.whatsappAttach:
                    return ZALRELIN.WipePrivatedStep.WhatsAppAttach;

                default:
                    throw new InvalidEnumArgumentException("unknown enum.");
            }
        } 
        #endregion

        #region Public Prop

        /// <summary>
        /// Read-only view of the step chosen at construction.
        /// </summary>
        public ZALRELIN.WipePrivatedStep Step
        {
            get
            {
                return step;
            }
        }

        /// <summary>
        /// Read-only view of the stored category. It is the zero value for rows built from a step.
        /// </summary>
        public ZALRELIN.PrivateCategory Category
        {
            get
            {
                return category;
            }
        }

        /// <summary>
        /// Setting this updates three things together: the stored state, the status image skin, and
        /// the weight of the step name font.
        /// </summary>
        public WipeState CurState
        {
            get
            {
                return curState;
            }

            set
            {
                curState = value;
                // The skin name embeds the state's integer value. A state whose value is 2 gives
                // "WipeStateImgs(2)", in the same form as the "WipeStateImgs(0)" skin the designer
                // assigns at start-up.
                imgStatus.SkinName = string.Format("WipeStateImgs({0})", (int)curState);

                // Only the Wiping state bolds the name. Every other state resets it to regular, so
                // moving from Wiping to a later state un-bolds the row.
                if (curState == WipeState.Wiping)
                {
                    // Building the new Font from the current one keeps its family and size and
                    // changes only the style. Each assignment creates a new Font object.
                    lbStepName.Font = new Font(lbStepName.Font, FontStyle.Bold);
                }
                else
                {
                    lbStepName.Font = new Font(lbStepName.Font, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Set only by the constructors: true when the row was built from a category, false when it
        /// was built from a step.
        /// </summary>
        public bool IsErasePrivacyData { get; private set; }

        /// <summary>
        /// Passes text straight to and from the status label, with no formatting.
        /// </summary>
        public string StatusText
        {
            get
            {
                return lbStatus.Text;
            }
            set
            {
                lbStatus.Text = value;
            }
        }
        
        #endregion

        #region static
        /// <summary>
        /// Converts a step back to its category. Drfoneid and ApplyResult both give noCategory. Any
        /// step not listed throws InvalidEnumArgumentException.
        /// </summary>
        public static ZALRELIN.PrivateCategory ParseStep2Category(ZALRELIN.WipePrivatedStep step)
        {
            // Starts at the enum's default value. Every case overwrites it, because the default
            // branch throws instead of falling through.
            ZALRELIN.PrivateCategory category = new ZALRELIN.PrivateCategory();
            switch (step)
            {
                case ZALRELIN.WipePrivatedStep.Gallery:
                    category = ZALRELIN.PrivateCategory.gallery;
                    break;

                case ZALRELIN.WipePrivatedStep.SafariCache:
                    category = ZALRELIN.PrivateCategory.safariCache;
                    break;

                case ZALRELIN.WipePrivatedStep.SafariHistory:
                    category = ZALRELIN.PrivateCategory.safariHistory;
                    break;

                case ZALRELIN.WipePrivatedStep.Calendar:
                    category = ZALRELIN.PrivateCategory.calendar;
                    break;

                case ZALRELIN.WipePrivatedStep.Call:
                    category = ZALRELIN.PrivateCategory.calls;
                    break;

                case ZALRELIN.WipePrivatedStep.Contacts:
                    category = ZALRELIN.PrivateCategory.contacts;
                    break;

                case ZALRELIN.WipePrivatedStep.SafariCookie:
                    category = ZALRELIN.PrivateCategory.safariCookies;
                    break;

                case ZALRELIN.WipePrivatedStep.Kik:
                    category = ZALRELIN.PrivateCategory.kik;
                    break;

                case ZALRELIN.WipePrivatedStep.Line:
                    category = ZALRELIN.PrivateCategory.line;
                    break;

                case ZALRELIN.WipePrivatedStep.Location:
                    category = ZALRELIN.PrivateCategory.locationDic;
                    break;

                case ZALRELIN.WipePrivatedStep.Message:
                    category = ZALRELIN.PrivateCategory.messages;
                    break;

                case ZALRELIN.WipePrivatedStep.MmsAttachment:
                    category = ZALRELIN.PrivateCategory.mms;
                    break;

                case ZALRELIN.WipePrivatedStep.Note:
                    category = ZALRELIN.PrivateCategory.notes;
                    break;

                case ZALRELIN.WipePrivatedStep.Reminder:
                    category = ZALRELIN.PrivateCategory.reminders;
                    break;

                case ZALRELIN.WipePrivatedStep.SafariBookmark:
                    category = ZALRELIN.PrivateCategory.safariBookmark;
                    break;

                case ZALRELIN.WipePrivatedStep.Viber:
                    category = ZALRELIN.PrivateCategory.viber;
                    break;

                case ZALRELIN.WipePrivatedStep.VoiceMemo:
                    category = ZALRELIN.PrivateCategory.voiceMemos;
                    break;

                case ZALRELIN.WipePrivatedStep.WhatsApp:
                    category = ZALRELIN.PrivateCategory.whatsApp;
                    break;

                case ZALRELIN.WipePrivatedStep.WhatsAppAttach:
                    category = ZALRELIN.PrivateCategory.whatsappAttach;
                    break;

                // Two different steps share noCategory, so this mapping cannot be reversed for
                // them. For example, ApplyResult gives noCategory, and passing noCategory to
                // ParseCategory2Step throws rather than giving back ApplyResult.
                case ZALRELIN.WipePrivatedStep.Drfoneid:

                    category = ZALRELIN.PrivateCategory.noCategory;
                    break;
                    case ZALRELIN.WipePrivatedStep.ApplyResult:
                    category = ZALRELIN.PrivateCategory.noCategory;
                    break;
                default:
                    throw new InvalidEnumArgumentException("unkonwn step");
            }

            // Only reached after one of the listed cases has assigned a category.
            return category;
        }
        #endregion
    }
}
