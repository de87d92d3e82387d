using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
    /// <summary>
    /// Attachments of one note. They live with the note, so loading and saving do nothing here.
    /// </summary>
    class NoteAttachmentList : ReadWriteSyncItemList<NoteAttachment, INoteAttachment>, INoteAttachmentList
    {
        private NoteItem owner;
		private int maxId;

        public NoteAttachmentList(NoteItem owner)
        {
            this.owner = owner;
        }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            return true;
        }

        protected override bool OnSave(AsyncTask task, object userState)
        {
            // 不用保存
            return true;
        }

        public INoteAttachment Add(string fileName)
        {
            NoteAttachment newAttachment = new NoteAttachment(owner, fileName);
            // Ids count up from 1 for this list only. maxId is first raised past the ids of the
            // attachments already in the list, so a new id never repeats a loaded one.
            foreach (NoteAttachment existing in this)
            {
                if (existing.Id > maxId)
                {
                    maxId = existing.Id;
                }
            }
            newAttachment.Id = maxId = maxId + 1;
            base.Add(newAttachment);
            return newAttachment;
        }

        /// <summary>
        /// Linear search by id. Returns null when no attachment has that id.
        /// </summary>
        public INoteAttachment Find(int id)
        {
            foreach (NoteAttachment attachment in this)
            {
                if (attachment.Id == id)
                {
                    return attachment;
                }
            }

            return null;
        }
    }
}
