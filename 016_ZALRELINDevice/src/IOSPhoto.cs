namespace ZALRELIN.Device
{
    /// <summary>
    /// Which file of an iOS photo to fetch.
    /// </summary>
    public enum IOSPhotoFileType
    {
        /// <summary>
        /// 原始图片
        /// </summary>
        Original = 0,

        /// <summary>
        /// Live Photo
        /// </summary>
        Live = 1,

        /// <summary>
        /// 原始图片或JPEG.
        /// </summary>
        OriginalOrJPEG = 2,

        /// <summary>
        /// 修改的图片，如果原图有效则取原图.
        /// </summary>
        AdjustmentOrOriginal = 3
    }

    /// <summary>
    /// IOSPhoto 对象的状态
    /// </summary>
    [System.Flags]
    public enum IOSPhotoStates
    {
        /// <summary>
        /// Flags combine, e.g. Live|HEIF = 0x6.
        /// </summary>
        None = 0,

        /// <summary>
        /// 被编辑过的图片
        /// </summary>
        Adjustment = 0x1,

        /// <summary>
        /// Live Photo 特征
        /// </summary>
        Live = 0x2,

        /// <summary>
        /// HEIF 图片
        /// </summary>
        HEIF = 0x4,

        /// <summary>
        /// 高动态图片
        /// </summary>
        HDR = 0x8,

        /// <summary>
        /// 人像模式图片
        /// </summary>
        Portrait = 0x10,

        /// <summary>
        /// 已收藏到心形标签的图片
        /// </summary>
        Favorited = 0x20,

        /// <summary>
        /// 连拍的封面图片
        /// </summary>
        BurstCover = 0x40,

        /// <summary>
        /// 无损图片
        /// </summary>
        Raw = 0x80
    }
}
