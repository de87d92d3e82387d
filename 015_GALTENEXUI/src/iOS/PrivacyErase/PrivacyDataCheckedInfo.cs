/*
 * Records which private-data categories were checked, along with the selected items for each one.
 * AddCheckedCategoryList ORs each category flag into CheckedCategories and stores that category's
 * collection under the same key. GetCategoryList reads the collection back by that key.
 */
using System.Collections;
using System.Collections.Generic;
using ZALRELIN.Device;

namespace GALTENEX.UI.iOS.PrivacyErase
{
    //每次从GUIToDevicemap获取社交App的数据时，new一个，将获取到的资料保存在此类中
    //以后类需要用到社交APP已获取到的资料时，就直接new一个此类，便可根据
    public class PrivacyDataCheckedInfo
    {
        //记录了ios抹除社交APP中，列表中选择的分类 比如 选择了Group Messages分类，就是GroupMessages
        private Dictionary<PrivateCategory, ICollection> checkedDict = new Dictionary<PrivateCategory, ICollection>();

        /// <summary>
        /// 社交App已获取项在分类表格列表中选择情况 比如 选择了Group Messages和Single Chat ，PrivateCategory就是GroupMessages|SingleChat
        /// </summary>
        public PrivateCategory CheckedCategories { get; set; }

        public PrivacyDataCheckedInfo()
        {
            this.CheckedCategories = PrivateCategory.None;
            checkedDict = new Dictionary<PrivateCategory, ICollection>();
        }

        /// <summary>
        /// 记录社交APP已获取内容中，选择的分类及其具体项数之间的关系
        /// </summary>
        /// <param name="category"></param>
        /// <param name="list"></param>
        public void AddCheckedCategoryList(PrivateCategory category, ICollection list)
        {
            // None is ignored. Flags only accumulate here and are never removed. A second add for
            // the same category replaces its collection, so the last call wins, and a null
            // collection is stored as given.
            if (category != PrivateCategory.None)
            {
                this.CheckedCategories |= category;

                if (!this.checkedDict.ContainsKey(category))
                {
                    this.checkedDict.Add(category, list);
                }
                else
                {
                    this.checkedDict[category] = list;
                }
            }
        }
        /// <summary>
        /// 获取已选社交APP已获取内容中指定分类下表格列表选择的项
        /// </summary>
        /// <param name="category"></param>
        /// <returns></returns>
        public ICollection GetCategoryList(PrivateCategory category)
        {
            // The lookup uses the exact key that was added. If GroupMessages and SingleChat were
            // added separately, asking for GroupMessages|SingleChat returns null. An unknown
            // category also returns null.
            if (checkedDict.ContainsKey(category))
            {
                return checkedDict[category];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 已获取iMessage是否为全选
        /// </summary>
        public bool IsAllMsgChecked { get; set; }//iMessge行全选

        /// <summary>
        /// 已获取WhatsAPP是全选
        /// </summary>
        public bool IsAllWhatsAppChecked { get; set; }//WhatsAPP行全选
    }
}
