using System;
using System.Collections;
using System.Collections.Generic;


namespace ZALRELIN.Device
{
    public interface IVideoList : ICollection , IDataItemList
    {
        /// <summary>
        /// 把数据添加到数据库
        /// </summary>
        /// <param name="destFileName">预置路径</param>
        IVideo Add(string destFileName);

        /// <summary>
        /// Adds a video under a media category.
        /// </summary>
        IVideo Add(string destFileName, MediaCategoryType category);

        /// <summary>
        /// Video数据清空
        /// </summary>
        void Clear();

        /// <summary>
        /// Video数据移除
        /// </summary>
        Boolean Remove(IVideo value);

        /// <summary>
        /// Video数据移除
        /// </summary>
        void RemoveAt(int index);

        /// <summary>
        /// 获取指定Index下的Video数据
        /// </summary>
        IVideo this[int index] { get; }
    }
}
