/*
 * Fills an attachment record's descriptive fields, either from a caller's title, file name, MIME
 * type and media type, or from one file path. The MIME type comes from the extension and the media
 * type from the MIME type, so each is worked out in that order.
 */
using System;
using ZALRELIN.Common;
namespace ZALRELIN.Device
{
	public class BaseAttachmentRecord : DataRecord
	{
		public void From(string title, string fileName, string mimeType, MediaType mediaType)
		{
			if (!string.IsNullOrEmpty(fileName)) {
				fileName = System.IO.UnixPath.ReplaceFileNameInvalidChars(fileName, ' ');
				// Keeps the last 100 characters so the extension survives; a 130-character name
				// keeps characters 30 to 129.
				if (fileName.Length > 100)
					fileName = fileName.Substring(fileName.Length - 100, 100);
			}
			// The extension is stored without its leading dot.
			var ext = System.IO.UnixPath.GetExtension(fileName).TrimStart(new char[] { '.' });
			if (string.IsNullOrEmpty(mimeType))
				mimeType = MimeTypes.MimeTypeByExtension(ext);
			// MediaType.None means the caller left it unset, so it is derived here.
			if (mediaType == MediaType.None)
				mediaType = MediaTypeHelper.MediaTypeByMimeType(mimeType);
			this.text = title;
			this.fileName = fileName;
			this.mediaType = mediaType;
			this.mimeType = mimeType;
			this.extension = ext;
		}
		public void From(string filePath)
		{
			var filePath_normalized = System.IO.UnixPath.ReplacePathInvalidChars(filePath, ' ');
			this.text = System.IO.UnixPath.GetFileName(filePath_normalized);
			this.fileName = System.IO.UnixPath.GetFileName(filePath_normalized);
			// The raw path is stored, while the name and extension come from the normalized copy.
			this.path = filePath;
			var ext = System.IO.UnixPath.GetExtension(filePath_normalized).TrimStart(new char[] { '.' });
			this.extension = ext;
			this.mimeType = MimeTypes.MimeTypeByExtension(ext);
			this.mediaType = MediaTypeHelper.MediaTypeByMimeType(this.mimeType);
			// Both times get the same current local time, and the size starts at zero.
			this.modifiedTime = this.createTime = DateTime.Now;
			this.fileSize = 0;
		}
		public string path;
		public string fileName;
		public string extension;
		public string mimeType;
		public string text;
		public DateTime createTime;
		public DateTime modifiedTime;
		public long fileSize;
		public MediaType mediaType;
		public StoreMedium storeMedium;
		public MediaAttributes attributes;
	}
}
