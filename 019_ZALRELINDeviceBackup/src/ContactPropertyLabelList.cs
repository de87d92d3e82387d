using System;
using System.Collections.Generic;
using ZALRELIN.Device.Base;
using ZALRELIN.Device.Backup.Serialization;

namespace ZALRELIN.Device.Backup {
    /// <summary>
    /// Keeps the contact-property labels and persists them in "Labels.list". A label can be found
    /// by numeric id with an exact type, or by a custom name whose type and kind flags only have to
    /// overlap. GetLabels returns the labels that carry all the requested type bits, with repeated
    /// display names dropped. OnLoad appends to the current list without clearing it.
    /// </summary>
    class ContactPropertyLabelList : ReadWriteSyncList<IContactPropertyLabel>, IContactPropertyLabelList {
        const string LabelListName = "Labels.list";
        ContactManager owner;

        public ContactPropertyLabelList(ContactManager owner) {
            this.owner = owner;
        }

        /// <summary>
        /// Uses the non-generic LoadPList and casts the result. A missing file returns true and
        /// adds nothing.
        /// </summary>
        protected override bool OnLoad(AsyncTask task, object userState) {
            LabelContent contents = (LabelContent)owner.Device.FileManager.LoadPList(LabelListName, typeof(LabelContent));
            if (contents != null) {
                ContactPropertyLabel l;
                foreach (var r in contents.Labels) {
                    l = new ContactPropertyLabel(r.Id, r.LabelName, r.Name, r.LabelType, r.Kind);
                    base.Add(l);
                }
                return true;
            }
            else {
                return true;
            }
        }

        /// <summary>
        /// Copies every label field into a record. The result of SavePList becomes the save result.
        /// </summary>
        protected override bool OnSave(AsyncTask task, object userState) {
            LabelContent content = new LabelContent();
            List<ContactPropertyLabelRecord> labels = new List<ContactPropertyLabelRecord>();
            foreach (var l in this) {
                ContactPropertyLabelRecord r = new ContactPropertyLabelRecord();
                r.Id = l.Id;
                r.Name = l.Name;
                r.LabelName = l.LabelName;
                r.LabelType = l.LabelType;
                r.Kind = l.Kind;
                labels.Add(r);
            }
            content.Labels = labels.ToArray();
            return owner.Device.FileManager.SavePList(LabelListName, content);
        }

        #region IContactPropertyLabelList Members

        /// <summary>
        /// No check for an existing label with the same id and type is made, so duplicates are
        /// possible, and Find returns the first one.
        /// </summary>
        public IContactPropertyLabel Add(int id, string labelName, string dispName, PropertyLabelType type, PropertyLabelKind kind) {
            ContactPropertyLabel item = new ContactPropertyLabel(id, labelName, dispName, type, kind);
            Add(item);
            return item;
        }

        /// <summary>
        /// Requires LabelType to equal type exactly, whereas the name lookup only needs the flags
        /// to overlap.
        /// </summary>
        public IContactPropertyLabel Find(int id, PropertyLabelType type) {
            foreach (IContactPropertyLabel item in this) {
                if (item.Id == id && item.LabelType == type) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// A numeric string is treated as an id: "2" becomes Find(2, type). Anything else, such as
        /// "Work", is looked up by name among Custom labels only.
        /// </summary>
        public IContactPropertyLabel Find(string idName, PropertyLabelType type) {
            int id;
            if (Int32.TryParse(idName, out id)) {
                return Find(id, type);
            }
            else {
                return Find(idName, type, PropertyLabelKind.Custom);
            }
        }

        /// <summary>
        /// Matches when the label shares at least one type bit and one kind bit with the arguments,
        /// and its LabelName equals name ignoring case.
        /// </summary>
        public IContactPropertyLabel Find(string name, PropertyLabelType type, PropertyLabelKind kind) {
            foreach (IContactPropertyLabel item in this) {
                if ((item.LabelType & type) != PropertyLabelType.None &&
                    (item.Kind & kind) != PropertyLabelKind.None &&
                    String.Compare(name, item.LabelName, true) == 0) {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// A label must have every bit of type. A match is skipped when its display name equals
        /// that of the label added just before it, so only neighbouring repeats are removed.
        /// Example: matching names A, A, B, A give A, B, A.
        /// </summary>
        public IContactPropertyLabel[] GetLabels(PropertyLabelType type) {
            List<IContactPropertyLabel> dispLabels = new List<IContactPropertyLabel>();
            string last = string.Empty;
            foreach (IContactPropertyLabel label in this) {
                if ((label.LabelType & type) == type &&
                    label.Name != last) {
                    last = label.Name;
                    dispLabels.Add(label);
                }
            }
            return dispLabels.ToArray();
        }

        #endregion

    }
}
