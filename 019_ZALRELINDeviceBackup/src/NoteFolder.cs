/*
 * Represents note folders and the list that reads and writes them, with their notes and note
 * attachments, as one property-list file. On load the list is cleared and rebuilt from the file,
 * each folder getting a note object per stored note record, all marked unchanged. On save the
 * records are nested folder, then notes, then attachments into one content object. Only after the
 * file write succeeds are changes accepted at all three levels. Folder ids come from a counter in
 * the list that follows the highest id added.
 */
using ZALRELIN.Device.Backup.Serialization;
using ZALRELIN.Device.Base;

namespace ZALRELIN.Device.Backup
{
	/// <summary>
	/// A folder keeps its fields in its record and owns its own note list, which both constructors
	/// create.
	/// </summary>
	internal class NoteFolder : DataItem<NoteFolderRecord>, INoteFolder, IRWIntIdKeyDataItem, IMobileAssignable
	{
		private NotesManager owner;
		private MediaAttributes attrs;
		private NoteItemList items;

		public NoteFolder(NotesManager owner, string folderName)
		{
			this.owner = owner;
			this.items = new NoteItemList(this);
			this.Record.Title = folderName;
		}

        public NoteFolder(NotesManager owner, NoteFolderRecord record)
            : base(record)
		{
			this.owner = owner;
			this.items = new NoteItemList(this);
		}

        #region IMobileAssignable Members

        /// <summary>
        /// Copies title, category and kind only; id and parent id stay as they are, and sources
        /// that are not INoteFolder are ignored.
        /// </summary>
        public void Assign(object source)
		{
			INoteFolder u = source as INoteFolder;
			if(u != null)
			{
				this.Title = u.Title;
				this.Category = u.Category;
				this.Kind = u.Kind;
			}
        }

        #endregion

        #region IMobileItemSync Members

        /// <summary>
        /// Does no I/O; folders are written out by the folder list's OnSave.
        /// </summary>
        public IAsyncTask Save(SyncItemCompletedHandler completed, object userState)
        {
            return new DummyAsyncTask(true, completed, userState);
        }

        #endregion

		#region Properties

		public NotesManager Owner
		{
			get {return this.owner;}
		}

		public NoteItemList Items
		{
			get {return this.items;}
		}

		INoteItemList INoteFolder.Items
		{
			get {return this.items;}
		}

		public string Title
		{
			get {return this.Record.Title;}
			set {this.Record.Title = value;}
		}
		
		public MediaFolderCategory Category
		{
			get {return this.Record.Category;}
			set {this.Record.Category = value;}
		}
		
		public MediaFolderKind Kind
		{
			get {return this.Record.Kind;}	
			set {this.Record.Kind = value;}	
		}

		public MediaAttributes Attributes
		{
			get {return this.attrs;}		
		}

		public int Id
		{
			get { return this.Record.Id; }
			set { this.Record.Id = value; }
		}

		public int ParentId
		{
			get { return this.Record.ParentId; }
			set { this.Record.ParentId = value; }
		}

		#endregion
	}

	internal class NoteFolderList : ReadWriteSyncItemList<NoteFolder, INoteFolder>, INoteFolderList
	{
        /// <summary>
        /// Name of the property-list file read and written through the device's file manager.
        /// </summary>
        private const string NotesListName = "Notes.list";
        private NotesManager owner;
        private int maxId;

        public NoteFolderList(NotesManager owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Keeps maxId at the highest id seen among added folders.
        /// </summary>
        protected override void OnAddItem(NoteFolder item)
        {
            base.OnAddItem(item);
            if (item.Id > maxId)
            {
                maxId = item.Id;
            }
        }

        #region INoteFolderList Members

        /// <summary>
        /// The folder is added before its id is set, so OnAddItem sees its default id; the new id
        /// is one past the highest so far, e.g. folders 2 and 5 give 6.
        /// </summary>
        public INoteFolder Add(string folderName)
        {
            NoteFolder folder = new NoteFolder(owner, folderName);
            Add(folder);
            folder.Id = ++maxId;
            return folder;
        }

        /// <summary>
        /// Linear scan; returns null when no folder has the id.
        /// </summary>
        public INoteFolder Find(int id)
        {
            foreach (NoteFolder folder in this)
            {
                if (folder.Id == id)
                {
                    return folder;
                }
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Records are gathered before writing: each folder record gets its note records and each
        /// note record its attachment records, so the single file holds the whole tree.
        /// </summary>
        protected override bool OnSave(AsyncTask task, object userState)
        {
            NotesContent content = new NotesContent();

            content.Folders = GetRecords<NoteFolderRecord>();
            foreach (NoteFolder folder in this)
            {
                NoteFolderRecord rec = folder.Record;
                rec.Items = folder.Items.GetRecords<NoteItemRecord>();
                foreach (NoteItem note in folder.Items)
                {
                    NoteItemRecord nRec = note.Record;
                    nRec.Attachments = note.Attachments.GetRecords<NoteAttachmentRecord>();
                }
            }

            bool bRet = owner.Device.FileManager.SavePList(NotesListName, content);
            // Changes are accepted only on success, so a failed write leaves everything marked
            // changed for a later save to try again.
            if (bRet)
            {
                AcceptChanges();
                foreach (NoteFolder folder in this)
                {
                    folder.Items.AcceptChanges();
                    foreach (NoteItem note in folder.Items)
                    {
                        note.Attachments.AcceptChanges();
                    }
                }
            }
            return bRet;
        }

        protected override bool OnLoad(AsyncTask task, object userState)
        {
            // Starts from an empty list; a missing file or one with no folders leaves it empty and
            // still reports success.
            this.ListClear();

            NotesContent content=owner.Device.FileManager.LoadPList<NotesContent>(NotesListName);
            if (content != null && content.Folders != null)
            {
                foreach (NoteFolderRecord rec in content.Folders)
                {
                    // Note records become NoteItem objects here; the NoteItem constructor in turn
                    // builds their attachments and raises the manager's shared note id counter.
                    NoteFolder folder = new NoteFolder(owner, rec);
                    this.ListAdd(folder);
                    foreach (NoteItemRecord nRec in rec.Items)
                    {
                        NoteItem note = new NoteItem(folder, nRec);
                        folder.Items.ListAdd(note);
                        // Each note and then its folder is marked unchanged after being built, so
                        // freshly loaded data counts as saved.
                        note.AcceptChanges();
                    }
                    folder.AcceptChanges();
                }
            }
            return true;
        }	
	}
}
