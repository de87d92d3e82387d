// Replacement for the outside WUL.Forms.ThumbnailSize enum: the thumbnail size of a photo view (Custom means the view's ThumbSize).
namespace WUL.Forms
{
    public enum ThumbnailSize
    {
        Large = 0,
        Extra_Large = 1,
        Size120Matcompact = 2,
        Custom = 3,
    }
}
