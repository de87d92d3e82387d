namespace ZALRELIN.Device
{
    /// <summary>
    /// Kind of a media file or attachment. Spellings used by different parts are equal-valued
    /// aliases (Music = Audio, Movie = Video, Image = Photo ...); the kinds a switch tells apart
    /// have values of their own.
    /// </summary>
    public enum MediaType
    {
        Unknown = 0,
        None = Unknown,
        Null = Unknown,

        Audio = 1,
        Music = Audio,
        AppleAudio = Audio,
        eAudioOut = Audio,

        Video = 2,
        Movie = Video,
        AppleVideo = Video,
        eVideoOut = Video,

        Photo = 3,
        Image = Photo,
        Picture = Photo,
        Graph = Photo,

        Recording = 4,
        RecordingVoicemail = 5,
        Voicemail = 6,
        Ringtone = 7,

        Application = 8,
        Applications = Application,

        File = 9,
        Other = 10,
        Text = 11,
        Note = 12,
        Message = 13,
        Reminder = 14,
        Calendar = 15,
        VirtualCard = 16,

        /// <summary>
        /// An attachment whose own kind is not known (e.g. a message attachment).
        /// </summary>
        Attachment = 17,
        MsgAttach = Attachment,
    }
}
