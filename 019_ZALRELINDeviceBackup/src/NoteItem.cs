/*
 * Represents one note, the per-folder note list and note attachments. Note ids come from a single
 * counter on the notes manager shared by all folders: new notes take the next value, loaded notes
 * push it up to their own id. A note built from a record also rebuilds its attachments from that
 * record and marks them unchanged. Attachment file access resolves through the owner chain note,
 * folder, manager, device.
 */
using System.IO;
using System;
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
	internal class NoteItem : DataItem<NoteItemRecord>, INoteItem
	{
		private NoteFolder owner;
		private NoteAttachmentList attachments;

        /// <summary>
        /// Takes the next id from the manager-wide counter, so ids stay unique across folders;
        /// added and modified times both start at the current local time.
        /// </summary>
        public NoteItem(NoteFolder owner, string title, string content)
		{
			this.owner = owner;
			this.Record.Id = ++owner.Owner.maxId;
			this.attachments = new NoteAttachmentList(this);
			this.Record.Title = title;
			this.Record.Content = content;
			this.Record.AddedTime = this.Record.ModifiedTime = DateTime.Now;
		}

        public NoteItem(NoteFolder owner, NoteItemRecord record)
            : base(record)
		{
			this.owner = owner;

			// Raising the counter to the highest loaded id keeps later new notes from reusing it,
			// e.g. loaded ids 4 and 9 make the next new note 10.
			if (record.Id > owner.Owner.maxId)
			{
				owner.Owner.maxId = record.Id;
			}

			attachments = new NoteAttachmentList(this);
			// A record with no attachment array simply gives an empty attachment list.
			if (record.Attachments != null)
			{
				foreach (NoteAttachmentRecord rec in record.Attachments)
				{
					NoteAttachment att = new NoteAttachment(this, rec);
					this.attachments.ListAdd(att);
					att.AcceptChanges();
				}
			}
		}

        #region IMobileItemSync Members

        /// <summary>
        /// Does no I/O; notes are written as part of the folder list's save of the whole tree.
        /// </summary>
        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(false, completed, userState);
        }

        #endregion

        #region IMobileAssignable Members

        /// <summary>
        /// Copies text and time fields only; id, encryption flag and attachments are left
        /// unchanged, and sources that are not INoteItem are ignored.
        /// </summary>
        public void Assign(object src)
		{
			INoteItem note = src as INoteItem;
			if (note != null)
			{
				this.Title = note.Title;
				this.Author = note.Author;
				this.Content = note.Content;
				this.AddedTime = note.AddedTime;
				this.ModifiedTime = note.ModifiedTime;
				this.Summary = note.Summary;
			}
		}
        #endregion

		#region Properties

		public NoteFolder Owner
		{
			get {return this.owner;}
		}

		public DateTime AddedTime
		{
			get {return this.Record.AddedTime;}
			set {this.Record.AddedTime = value;}
		}

		public DateTime ModifiedTime
		{
			get {return this.Record.ModifiedTime;}
			set {this.Record.ModifiedTime = value;}
		}

		public string Author
		{
			get {return this.Record.Author;}
			set {this.Record.Author= value;}
		}

		public string Summary
		{
			get {return this.Record.Summary;}
			set {this.Record.Summary= value;}
		}

		public string Title
		{
			get {return this.Record.Title;}
			set {this.Record.Title = value;}
		}

		public string Content
		{
			get {return this.Record.Content;}
			set {this.Record.Content = value;}
		}
		public bool Encryption
		{
			get { return this.Record.Encryption; }
			set { this.Record.Encryption = value; }
		}

		/// <summary>
		/// Read from the owning folder, not stored in the note's record.
		/// </summary>
		public int FolderId
		{
			get {return this.owner.Id;}
		}

		INoteAttachmentList INoteItem.Attachments
		{
			get {return this.attachments;}
		}
		public NoteAttachmentList Attachments
		{
			get {return this.attachments;}
		}

		public int Id
		{
			get { return this.Record.Id; }
			set { this.Record.Id = value; }
		}
		#endregion
	}

	internal class NoteItemList : DataItemList<NoteItem, INoteItem>, INoteItemList
	{	
		private NoteFolder owner;
		
		public NoteItemList(NoteFolder owner)
		{
			this.owner = owner;
		}

        #region INoteItemList Members

        /// <summary>
        /// The new note's id is already set by its constructor before it joins the list.
        /// </summary>
        public INoteItem Add(string title, string content)
        {
            NoteItem note = new NoteItem(owner, title, content);
            this.Add(note);
            return note;
        }

        /// <summary>
        /// Returns null when no note in this folder has the id.
        /// </summary>
        public INoteItem Find(int id)
        {
            foreach (NoteItem note in this)
            {
                if (note.Id == id)
                {
                    return note;
                }
            }
            return null;
        }
        #endregion

		public int FolderId
		{
			get {return this.owner.Id;}
		}
	}

	internal class NoteAttachment : FileMedia<NoteAttachmentRecord>, INoteAttachment
	{
		private NoteItem owner;
		static readonly string basicPath = "NoteAttachments";

        public NoteAttachment(NoteItem owner, NoteAttachmentRecord record)
            : base(record)
		{
			this.owner = owner;
        }

        /// <summary>
        /// A new attachment gets a path under NoteAttachments in its own GUID-named folder (32 hex
        /// digits), ending in the file name set by the base constructor; an empty file name leaves
        /// the path unset.
        /// </summary>
        public NoteAttachment(NoteItem owner, string fileName)
            : base(fileName)
		{
			this.owner = owner;
			if (!string.IsNullOrEmpty(fileName))
			{
				this.Record.Path = UnixPath.Combine(basicPath, Guid.NewGuid().ToString("N"), this.Record.FileName);
			}
		}

        #region IInTIdKeyDataItem Members

        public int Id
        {
            get { return this.Record.Id; }
            set { this.Record.Id = value; }
        }

        #endregion

        public int ParentId
		{
			get { return this.Record.ParentId; }
			set{ this.Record.ParentId = value; }
		}

		/// <summary>
		/// Follows note, folder and notes manager to the device.
		/// </summary>
		public override FileManager FileManager
		{
			get { return owner.Owner.Owner.Device.FileManager; }
		}
	}
}
