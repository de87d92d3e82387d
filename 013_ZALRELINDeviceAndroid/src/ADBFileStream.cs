/*
 * Exposes one file on an Android device, addressed by device serial and path, as a forward-only
 * Stream with no seeking. The first Read or Length call opens a pull task, which also loads the
 * file's length and time from the device. The first Write opens a separate push task. Each task is
 * created once and kept until Dispose. Dispose sends fileTime to the device before closing the
 * push task, but only if data was written.
 */
using System;
using System.IO;

namespace ZALRELIN.Device.Android
{
	public class ADBFileStream : Stream
	{
		private string deviceSn;
		private string path;
		private long length;

		private DateTime fileTime;
		private ADBPullFileTask pullTask;//读取文件
		private ADBPushFileTask pushTask;//写文件
		/// <summary>
		/// Set by Write and cleared by Dispose. It tells Dispose to send fileTime to the device.
		/// </summary>
		bool haveWriten;

		public ADBFileStream(string deviceSn, string path)
			: this(deviceSn, path, DateTime.Now)
		{
		}

		/// <summary>
		/// This fileTime is what Dispose sends to the device after writing. A successful read
		/// request replaces it with the device's own file time.
		/// </summary>
		public ADBFileStream(string deviceSn, string path, DateTime fileTime)
		{
			this.deviceSn = deviceSn;
			this.path = path;
			this.fileTime = fileTime;
		}

		protected override void Dispose(bool disposing)
		{
			if (pullTask != null)
			{
				pullTask.Dispose();
				pullTask = null;
			}

			if (pushTask != null)
			{
				if (haveWriten)
				{
					haveWriten = false;
					// The time is written while the push task is still open, before it is disposed
					// below.
					pushTask.WriteTime(fileTime);
				}
				pushTask.Dispose();
				pushTask = null;
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// The device is contacted only while no pull task exists, so later calls return true at
		/// once. On failure the task is dropped, so the next call tries again.
		/// </summary>
		bool RequestRead()
		{
			bool result = true;
			if (pullTask == null)
			{
				pullTask = new ADBPullFileTask(deviceSn, path, (IFileConsumer)null, false, null, null);
				ADBFileListNode node;
				result = pullTask.RequestRead(out node);
				if (result)
				{
					fileTime = node.Time;
					length = node.Length;
				}
				else
				{
					pullTask.Dispose();
					pullTask = null;
				}
			}
			return result;
		}

		bool RequestWrite()
		{
			bool result = true;
			if (pushTask == null)
			{
				pushTask = new ADBPushFileTask(deviceSn, (IFileProvider)null, path, false, null, null);
				result = pushTask.RequestWrite();
				if (!result)
				{
					pushTask.Dispose();
					pushTask = null;
				}
			}
			return result;
		}

		#region Stream
		public override bool CanRead
		{
			get { return true; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return true; }
		}

		public override void Flush()
		{
		}

		/// <summary>
		/// Reading Length may open the pull task. It returns -1 when the file cannot be opened.
		/// </summary>
		public override long Length
		{
			get
			{
				if (RequestRead())
				{
					return length;
				}
				else
				{
					return -1;
				}
			}
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}

			set
			{
				throw new NotSupportedException();
			}
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (RequestRead())
			{
				return pullTask.ReadData(buffer, offset, count);
			}
			else
			{
				throw new IOException("Cannot read " + path);
			}
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
		}

		/// <summary>
		/// When the push task cannot be opened, Write returns without writing and without throwing.
		/// Read throws an IOException in the same case.
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (RequestWrite())
			{
				haveWriten = true;
				pushTask.WriteData(buffer, offset, count);
			}
		}
		#endregion Stream

		public DateTime FileTime
		{
			get { return fileTime; }
		}
	}
}
