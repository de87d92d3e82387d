/*
 * A list of contact property labels with lookup by id or name, and creation on demand of labels
 * for names that are not numeric. Every lookup and internal add locks the collection's SyncRoot
 * through SyncLock. Id lookups compare LabelType for equality, while name lookups test LabelType
 * and Kind as bit flags and compare names case-insensitively. CheckAdd resolves a free-text label
 * to either an existing label or a new label marked New.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Microsoft.WindowsMobile.Internal;
using Microsoft.WindowsMobile.Internal.Contacts;

using ZALRELIN.Resources;
using ZALRELIN.Device.Management;

namespace ZALRELIN.Device.Android.Broken
{
    public class ContactPropertyLabelList : List<IContactPropertyLabel>, IContactPropertyLabelList
    {
        #region Constructor

        public ContactPropertyLabelList()
        {
        }
        #endregion
        #region IContactPropertyLabelList Members

        internal ContactPropertyLabel Add(int id, string labelName, string dispName, 
            PropertyLabelType labelType, PropertyLabelKind kind)
        {
            ContactPropertyLabel item = new ContactPropertyLabel(id, labelName, dispName, labelType, kind);
            // Adds made through this method take SyncLock, the same lock the Find and GetLabelName
            // methods hold while iterating.
            lock (SyncLock)
            {
                base.Add(item);
            }
            return item;
        }

        IContactPropertyLabel IContactPropertyLabelList.Add(int id, string labelName, string dispName, 
            PropertyLabelType labelType, PropertyLabelKind kind)
        {
            return Add(id, labelName, dispName, labelType, kind);
        }

        internal ContactPropertyLabel Add(int id, string labelName, string dispName, PropertyLabelType labelType)
        {
            // Labels added without an explicit kind are System labels.
            return Add(id, labelName, dispName, labelType, PropertyLabelKind.System);
        }

        public IContactPropertyLabel Find(int id, PropertyLabelType type)
        {
            lock (SyncLock)
            {
                foreach (IContactPropertyLabel item in this)
                {
                    if (item.Id == id && item.LabelType == type)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public IContactPropertyLabel Find(string idName, PropertyLabelType type)
        {
            int id;
            // A numeric string is treated as an id and matched by exact type, so "3" finds id 3.
            // Anything else is matched as a Custom label name.
            if (Int32.TryParse(idName, out id))
            {
                return Find(id, type);
            }
            return Find(idName, type, PropertyLabelKind.Custom);
        }

        public IContactPropertyLabel Find(string name, PropertyLabelType type, PropertyLabelKind kind)
        {
            lock (SyncLock)
            {
                foreach (IContactPropertyLabel item in this)
                {
                    // Type and kind are both flag tests, so a label matches if it shares any bit
                    // with the requested type and kind. Names are compared ignoring case.
                    if ((item.LabelType & type) != 0 && (item.Kind & kind) != 0 && 
                        String.Compare(name, item.LabelName, true) == 0)
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        public IContactPropertyLabel CheckAdd(INamedProperty nameProperty, PropertyLabelType labelType)
        {
            int id = 0;
            string name = nameProperty.Name;
            // Empty or numeric names return null and change nothing. For a text name, TryParse has
            // already set id to 0, so a newly added label gets id 0.
            if (!String.IsNullOrEmpty(name) && !Int32.TryParse(name, out id))
            {
                IContactPropertyLabel label = Find(name, labelType, PropertyLabelKind.Custom);
                if (label != null)
                {
                    // When an existing custom label matches, the property's name is rewritten to
                    // that label's id as text, so later lookups take the numeric path.
                    nameProperty.Name = label.Id.ToString();
                }
                else
                {                    
                    // A new label uses the text as both its label name and display name, and
                    // nameProperty is left unchanged.
                    label = Add(id, name, name, labelType, PropertyLabelKind.New);
                }
                return label;
            }
            return null;
        }

        public IContactPropertyLabel CheckAdd(string name, PropertyLabelType labelType)
        {
            int labelId = 0;
            if (!String.IsNullOrEmpty(name) && !Int32.TryParse(name, out labelId))
            {
                // This overload searches for an existing New label across all types, and adds one
                // under PropertyLabelType.All when none is found.
                IContactPropertyLabel label = Find(name, PropertyLabelType.All, PropertyLabelKind.New);
                if (label == null)
                {
                    label = Add(labelId, name, name, PropertyLabelType.All, PropertyLabelKind.New);
                }
                return label;
            }
            return null;
        }

        public string GetLabelName(int id, PropertyLabelType type)
        {
            lock (SyncLock)
            {
                foreach (IContactPropertyLabel item in this)
                {
                    if (item.Id == id && item.LabelType == type)
                    {
                        return item.Name;
                    }
                }
            }
            // Returns an empty string, not null, when no label has that id and exact type.
            return String.Empty;
        }

        public string GetLabelName(string idName, PropertyLabelType type)
        {
            int id;
            // Non-numeric input returns an empty string without searching.
            if (Int32.TryParse(idName, out id))
            {
                lock (SyncLock)
                {
                    foreach (IContactPropertyLabel item in this)
                    {
                        if (item.Id == id && item.LabelType == type)
                        {
                            return item.Name;
                        }
                    }
                }
            }
            return String.Empty;
        }

        public IContactPropertyLabel[] GetLabels(PropertyLabelType type)
        {
            List<IContactPropertyLabel> list = new List<IContactPropertyLabel>();
            string lastName = String.Empty;
            lock (SyncLock)
            {
                foreach (IContactPropertyLabel item in this)
                {
                    // A label is kept when its type contains every bit of the requested type. A
                    // name equal to the last kept one is skipped, so only adjacent duplicates are
                    // removed: names A, A, B, A give A, B, A.
                    if ((item.LabelType & type) == type && item.Name != lastName)
                    {
                        lastName = item.Name;
                        list.Add(item);
                    }
                }
            }
            return list.ToArray();
        }

        public object SyncLock
        {
            // Uses the List's ICollection.SyncRoot, so outside code can lock on the same object.
            get { return ((ICollection)this).SyncRoot; }
        }
        #endregion
    }
}
