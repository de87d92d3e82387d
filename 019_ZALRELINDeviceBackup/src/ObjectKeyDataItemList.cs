/*
 * Adds linear lookups to data item lists: by id, compared with object.Equals, and, for media
 * items, by path, compared case-insensitively under the current culture; each returns the first
 * match or null.
 */
using System;
using ZALRELIN.Device;

namespace ZALRELIN.Device.Backup {
  internal class ObjectKeyDataItemList<T, TI> : DataItemList<T, TI>
    where T : class, TI, IDataItem
    where TI : class, IObjectIdKeyDataItem {
      public TI Find(object id) {
        foreach (TI ptem in this) {
          // Boxed ids match only when their types agree, so a long id 5 does not equal an int 5.
          if (object.Equals(ptem.Id, id))
            return ptem;
        }
        return null;
      }
  }

  // ObjectKeyMediaList
  internal class ObjectKeyMediaList<T, TI> : ObjectKeyDataItemList<T, TI>
    where T : class, TI, IDataItem
    where TI : class, IObjectIdKeyDataItem, IFileMedia {

    public TI Find(string path) {
      foreach (TI item in this) {
        if (string.Equals(item.Path, path, StringComparison.CurrentCultureIgnoreCase))
          return item;
      }
      return null;
    }
  }
}
