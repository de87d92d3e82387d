/*
 * The photos of a folder, as used by IPhotoFolder.Items: entries are added by destination path,
 * optionally with media type and times, found by object id, and removed by value or by position.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZALRELIN.Device;

namespace ZALRELIN.Device
{
    public interface IPhotoList : ICollection, IDataItemList
    {
        /// <summary>
        /// Path-only overload; the next overload passes the media type and both times explicitly.
        /// </summary>
        IPhoto Add(string destFileName);

        /// <summary>
        /// 把数据添加到数据库
        /// </summary>
        /// <param name="destFileName">预置路径</param>
        /// <param name="mediaType">媒体类型</param>
        /// <param name="createTime">创建时间</param>
        /// <param name="modifiedTime">修改时间</param>
        IPhoto Add(string destFileName, MediaType mediaType, DateTime createTime, DateTime modifiedTime);

        /// <summary>
        /// 根据ID查询数据
        /// </summary>
        IPhoto Find(object id);

        void Clear();

        Boolean Remove(IPhoto value);

        void RemoveAt(int index);

        IPhoto this[int index] { get; }
    }
}
