/*
 * Small helpers: one maps a file path to the storage medium whose root it starts with, and one
 * turns a chat's phone numbers into a number list.
 */
namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// 工具方法
    /// </summary>
    static class Util
    {
        /// <summary>
        /// 根据路径获取存储介质
        /// </summary>
        public static StoreMedium GetStoreMedium(IStorageSpaceInfos storageInfos, string path)
        {
            if (!string.IsNullOrEmpty(path))
            {
                // Roots are tried in the order Card, ExternalCard, Memory, and the first prefix
                // match wins. A null or empty path, or one under no root, gives Unknown.
                if (path.StartsWith(storageInfos.Card.RootPath))
                {
                    return StoreMedium.Card;
                }

                if (path.StartsWith(storageInfos.ExternalCard.RootPath))
                {
                    return StoreMedium.ExternalCard;
                }

                if (path.StartsWith(storageInfos.Memory.RootPath))
                {
                    return StoreMedium.Memory;
                }

                return StoreMedium.Unknown;
            }

            return StoreMedium.Unknown;
        }

        /// <summary>
        /// A chat's numbers as number entries; a chat keeps no raw form or country of them.
        /// </summary>
        public static IMsgNumberList NumberInfos(string[] numbers)
        {
            var list = new MsgNumberList();
            // A null array yields an empty list. Each number fills both of the first two
            // arguments, so {"123"} becomes one entry with "123" twice and an empty third value.
            foreach (string number in numbers ?? new string[0])
            {
                list.Add(number, number, string.Empty);
            }
            return list;
        }
    }
}
