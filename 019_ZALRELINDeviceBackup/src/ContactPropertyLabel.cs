/*
 * Read-only label for a contact property, such as a phone or email label. It holds an id, an
 * internal label name, a display name, a type and a kind, all fixed by the constructor. Name and
 * ToString both return the display name, while LabelName returns the internal one.
 */
namespace ZALRELIN.Device.Backup {
    class ContactPropertyLabel : IContactPropertyLabel {
        int id;
        string labelName;
        string dispName;
        PropertyLabelType labelType;
        PropertyLabelKind kind;

        public ContactPropertyLabel(int id, string labelName, string dispName, PropertyLabelType labelType, PropertyLabelKind kind) {
            this.id = id;
            this.labelName = labelName;
            this.dispName = dispName;
            this.labelType = labelType;
            this.kind = kind;
        }

        public override string ToString() {
            return dispName;
        }

        #region IContactPropertyLabel Members

        public int Id {
            get {
                return id;
            }
        }

        public string Name {
            get {
                return dispName;
            }
        }

        public string LabelName {
            get {
                return labelName;
            }
        }

        public PropertyLabelType LabelType {
            get {
                return labelType;
            }
        }

        public PropertyLabelKind Kind {
            get {
                return kind;
            }
        }
        #endregion

    }
}
