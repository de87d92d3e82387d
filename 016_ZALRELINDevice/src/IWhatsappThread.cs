namespace ZALRELIN.Device
{
    /// <summary>
    /// Also IMsgThread2, which IWeChatThread does not take.
    /// </summary>
    public interface IWhatsappThread : IMsgThread2, IMsgThread, IDataItem, IRecoveryDataItem, IIntIdKeyDataItem, IMobileItemSync
    {
        string ContactId { get; }
        string ContactName { get; }
        /// <summary>
        /// An int message id that can be passed to IWhatsappMsgItemList.Find.
        /// </summary>
        int LastMsgId { get; }
        bool IsHidden { get; }
        /// <summary>
        /// The chat's picture (a group icon or the contact's profile photo); null when there is none.
        /// </summary>
        IThumbnailMedia ChatIcon { get; }
    }
}
