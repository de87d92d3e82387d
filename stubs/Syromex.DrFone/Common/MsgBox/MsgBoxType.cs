// Replacement for the outside Syromex.DrFone.Common.MsgBox.MsgBoxType: the buttons a message box shows. The UI spells the members several ways; the spellings of one kind are equal-valued aliases.
namespace Syromex.DrFone.Common.MsgBox
{
    public enum MsgBoxType
    {
        /// <summary>
        /// One OK button.
        /// </summary>
        OK = 0,
        Ok = OK,
        OKOnly = OK,
        btnOnly = OK,
        InformationMsgBox = OK,
        Warning = OK,
        MBKIconTip = OK,

        /// <summary>
        /// OK and Cancel buttons.
        /// </summary>
        OKCancel = 1,
        OKCancelMsgBox = OKCancel,

        /// <summary>
        /// Yes and No buttons, answering Yes or No.
        /// </summary>
        YesNo = 2,

        /// <summary>
        /// Yes and No buttons, answering OK or Cancel.
        /// </summary>
        btnYesNo = 3,
    }
}
