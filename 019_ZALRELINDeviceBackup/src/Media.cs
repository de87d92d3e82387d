/*
 * Adds a media category to file items. Assign copies the category after the base file fields, and
 * only when the source is also a media item; the constructors only forward.
 */
namespace ZALRELIN.Device.Backup
{
  using ZALRELIN.Device.Backup.Serialization;
  using ZALRELIN.Device.Base.Utility;

  internal abstract class Media<T> : FileMedia<T> where T : MediaRecord, new()
  {
    public Media()
      : base()
    {
    }

    public Media(T record)
      : base(record)
    {
    }

    public Media(string fullName)
      : base(fullName)
    {
    }

    #region IMobileAssignable members

    public override void Assign(object source)
    {
      base.Assign(source);
      IMedia media = source as IMedia;
      if (media != null) { this.Record.Category = media.Category; }
    }

    #endregion

    #region IMedia members

    public MediaCategoryType Category
    {
      get { return this.Record.Category; }
    }

    #endregion
  }
}
