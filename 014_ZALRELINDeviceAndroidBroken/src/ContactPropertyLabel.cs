/*
 * An immutable label for a contact property, pairing a numeric id with a raw label name used for
 * lookups and a display name used for showing. Name and ToString both return the display name.
 * LabelName returns the raw name that ContactPropertyLabelList matches against.
 */
using Microsoft.WindowsMobile.Internal;

namespace ZALRELIN.Device.Android.Broken {
    internal class ContactPropertyLabel : ZALRELIN.Device.IContactPropertyLabel
    {
        #region Constructor
        public ContactPropertyLabel(int id, string labelName, string dispName, 
            PropertyLabelType labelType, PropertyLabelKind kind)
        {
            this.id = id;
            this.labelName = labelName;
            this.dispName = dispName;
            this.labelType = labelType;
            this.kind = kind;
        }
        private int id;
        private string labelName;
        private string dispName;
        private PropertyLabelType labelType;
        private PropertyLabelKind kind;
        #endregion

        public override string ToString()
        {
            return this.dispName;
        }

        public int Id
        {
            get { return id; }
        }

        public string Name
        {
            get { return dispName; }
        }

        public string LabelName
        {
            get { return labelName; }
        }

        public PropertyLabelType LabelType
        {
            get { return labelType; }
        }

        public PropertyLabelKind Kind
        {
            get { return kind; }
        }
    }
}
