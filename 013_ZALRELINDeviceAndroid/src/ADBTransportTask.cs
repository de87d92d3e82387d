/*
 * Base for tasks that talk to the ADB server through an ADBTransport bound to one device serial,
 * optionally at a given host endpoint. Subclasses override OnWork to connect, send a request and
 * read output lines. This class disposes and cancels the transport along with the task. It also
 * quotes values for the device shell. ErrorText and Result are built by combining the base values
 * with the transport's output.
 */
using System;
using ZALRELIN.Device;
using System.Net;
using System.Text;
using ZALRELIN.Common;
namespace ZALRELIN.Device.Android
{
	internal class ADBTransportTask : AsyncReadLineTask, IADBTransportTask
	{
		protected ADBTransport transport;
		protected const int SYNC_DATA_MAX = 65536;

		public ADBTransportTask(string deviceSn, SyncCompletedHandler completed, object userState)
			: base(completed, userState)
		{
			transport = new ADBTransport(deviceSn);
		}

		public ADBTransportTask(string deviceSn, IPEndPoint host, SyncCompletedHandler completed, object userState)
			: base(completed, userState)
		{
			transport = new ADBTransport(deviceSn, host);
		}

		/// <summary>
		/// Releases the resources used by the task.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The transport is disposed only on the managed-dispose path. The base class is
				// always disposed.
				transport.Dispose();
			}

			base.Dispose(disposing);
		}

		public override void Cancel()
		{
			transport.Cancel();
			base.Cancel();
		}

		/// <summary>
		/// A value with no single quote is wrapped in single quotes, so my file becomes 'my file'.
		/// Otherwise it is wrapped in double quotes, and backslash, dollar, backtick and double
		/// quote are escaped with a backslash. For example, a$b'c becomes "a\$b'c". A null or empty
		/// value is returned unchanged.
		/// </summary>
		public static string ShellPathEscape(string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				StringBuilder buf = new StringBuilder(value.Length + 10);
				if (!value.Contains("'"))
				{
					buf.Append('\'');
					buf.Append(value);
					buf.Append('\'');
				}
				else
				{
					buf.Append('\"');
					foreach (char c in value)
					{
						switch (c)
						{
							case '\\':
							case '$':
							case '`':
							case '"':
								buf.Append('\\');
								buf.Append(c);
								break;
							default:
								buf.Append(c);
								break;
						}
					}
					buf.Append('\"');
				}
				return buf.ToString();
			}
			return value;
		}

		public string DeviceSn
		{
			get { return transport.DeviceSn; }
			set { transport.DeviceSn = value; }
		}

		public ADBTransport Transport
		{
			get { return transport; }
		}

		/// <summary>
		/// 如果有错误，则为一非空字符串，说明本次异步操作时发生的错误
		/// </summary>
		public override string ErrorText
		{
			get
			{
				// With both parts present, the text is the error text, a newline, then the
				// transport output. Otherwise whichever part is present is returned.
				string errortext = base.ErrorText;
				string output = transport.Output;
				if (!string.IsNullOrEmpty(errortext) && !string.IsNullOrEmpty(output))
				{
					return errortext + Environment.NewLine + output;
				}
				else if (!string.IsNullOrEmpty(errortext))
				{
					return errortext;
				}
				else
				{
					return output;
				}
			}
			set
			{
				base.ErrorText = value;
			}
		}

		public override object Result
		{
			get
			{
				// A non-null UserResult wins. Otherwise the base result is returned, with the
				// transport output appended after a newline when there is any output.
				object result = UserResult;
				if (result != null)
				{
					return result;
				}

				result = base.Result;
				string output = transport.Output;
				if (!string.IsNullOrEmpty(output))
				{
					result = result + Environment.NewLine + output;
				}
				return result;
			}
		}
	}
}
