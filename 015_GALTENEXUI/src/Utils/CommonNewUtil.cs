/*
 * Shared static helpers for a Windows Forms desktop UI. They place dialogs, turn byte counts into
 * localized size strings, crop and rotate thumbnails, pick default skin images for attachments by
 * extension or media type, strip HTML from note text, check free disk space and open support
 * pages. Almost every method stands alone and takes all its input as arguments. The exceptions are
 * CheckExportDiskSpace, which resolves the drive through GetPathRoot, beyondSystemVersion and
 * macOSVersion, and GetThumbImg, which crops through CalcClipRect. The only shared mutable state
 * is the public static fields, which callers read and may reassign.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ZALRELIN.Common;
using ZALRELIN.Device;
using static GALTENEX.UI.Configs.ZalrelinConfig;
using GALTENEX.UI.Core;
using GALTENEX.UI.Core.ExUserInterface;
using GALTENEX.UI.Views;
using WUL.Core;
using WUL.Ctrls;
using WUL.Ctrls.GHeader;
using WUL.Localization;
using Syromex.AppFramework.Foundation;
using Syromex.CBS;
using Syromex.DrFone.Common.GATracker;
using Syromex.DrFone.Common.Http;

namespace GALTENEX.UI.Utils
{
	/// <summary>
	/// Holds no instance state; the public static fields are the only values other code can change.
	/// </summary>
	public static class CommonNewUtil
	{
		/// <summary>
		/// Accent colour; ActivateColor further down uses the same RGB values.
		/// </summary>
		public static Color WindowTitle = Color.FromArgb(0, 162, 234);

		public static Color OrangeRed = Color.FromArgb(0xFF, 0x8A, 0);

		/// <summary>
		/// Starts empty and is never set in this class, so any caller that relies on it must assign
		/// it first.
		/// </summary>
		public static string LargeFileExportPath = string.Empty;

		/// <summary>
		/// GetMediaThumbnail reads this field, but GetAttachDefaultSkin uses the literal
		/// "PhotoDefaultImage", so changing the field affects only the first.
		/// </summary>
		public static string PhotoDefaultSkinName = "PhotoDefaultImage";

		/// <summary>
		/// 判断传入框体顶层的柜体是否被最小化，如果是，将目标框体的位置设置为CenterScreen(如果顶层是自己，会死鸭子)
		/// 设置为Manual是防止有站未关闭时，弹出该框体，会卡死
		/// </summary>
		/// <param name="owner"></param>
		/// <returns></returns>
		public static FormStartPosition HasParentForm(IWin32Window owner)
		{
			// Returns CenterScreen only when the owner is an IGControlContainer whose Parent is a
			// GHostForm that is minimized; a null owner, any other owner type, or an exception all
			// give Manual.
			try
			{
				//若当前主窗体最小化，则弹出窗体在桌面中心
				IGControlContainer topControlContainer = owner as IGControlContainer;
				if (topControlContainer != null)
				{
					GHostForm hostForm = topControlContainer.Parent as GHostForm;
					if (hostForm != null)
					{
						if (((Form) hostForm).WindowState == FormWindowState.Minimized)
						{
							Trace.WriteLine("<SE_MsgForm>: TopContainer is nininized.");
							return FormStartPosition.CenterScreen;
						}
					}
				}
			}
			catch
			{
				Trace.WriteLine("<SE_MsgForm>: Exception.");
			}

			return FormStartPosition.Manual;
		}

		/// <summary>
		/// 根据文件字节数返回带单位的文件大小
		/// </summary>
		/// <param name="fileSize">文件大小</param>
		/// <returns></returns>
		public static string GetFileSizeStr(long fileSize)
		{
			// Thresholds are checked from largest to smallest, so the first match picks the unit;
			// for example 1536 bytes reaches the KB branch and gives "1.50KB".
			if (fileSize == 0)
			{
				// Zero uses the "INF_B" text key, while the byte branch below uses "INF_BStr", so
				// the two can render different unit text.
				return "0" + ML.GetText("INF_B", "B");
			}
			else if (fileSize >= Math.Pow(1024, 4))
			{
				return string.Format("{0:F2}{1}", fileSize / Math.Pow(1024, 4), ML.GetText("INF_TBStr", "TB"));
			}
			else if (fileSize >= 1024 * 1024 * 1024)
			{
				return string.Format("{0:F2}{1}", fileSize / Math.Pow(1024, 3), ML.GetText("INF_GBStr", "GB"));
			}
			else if (fileSize >= 1024 * 1024)
			{
				return string.Format("{0:F2}{1}", fileSize / Math.Pow(1024, 2), ML.GetText("INF_MBStr", "MB"));
			}
			else if (fileSize >= 1024)
			{
				return string.Format("{0:F2}{1}", fileSize / 1024.0, ML.GetText("INF_KBStr", "KB"));
			}
			else
			{
				// Sizes of 1 to 1023 bytes still get two decimals, for example 500 gives
				// "500.00B".
				return string.Format("{0:F2}{1}", fileSize, ML.GetText("INF_BStr", "B"));
			}
		}
        /// <summary>
		/// 根据文件字节数返回带单位的文件大小
		/// </summary>
		/// <param name="fileSize">文件大小</param>
		/// <returns></returns>
		public static string GetFileSizeStr(long fileSize, bool isTwoPlaces,bool needWrap)
        {
            // Zero is always reported in megabytes ("0 MB", with a space), whatever the size.
            if (fileSize == 0)
            {
                return "0 " + ML.GetText("INF_MBStr", "MB");
            }
            // needWrap adds a newline after the number, so the unit goes on the next line.
            string format = isTwoPlaces ? "{0:0.00}" : "{0:0.0}";
            if (needWrap)
            {
                format += "\n";
            }
            // The divisor lowers the unit thresholds so that tiny values still show in the larger
            // unit. With two places the MB threshold is 1048576/100 = 10485 bytes, so 20000 bytes
            // gives "0.02MB". With one place it is 104857 bytes.
            int num = (isTwoPlaces) ? 100 : 10;
            string size = String.Empty;

            if (fileSize >= 1048576 / num)
            {
                // Either inner branch formats the value in megabytes, so values of 100 MB and
                // above are never shown in GB.
                if (fileSize >= 104857600)
				{
					size = string.Format(format, fileSize / 1048576.0) + ML.GetText("INF_MBStr", "MB");
				}
				else
				{
					size = string.Format(format, fileSize / 1048576.0) + ML.GetText("INF_MBStr", "MB");
				}
			}
			else if (fileSize >= 1024 / num)
			{
				size = string.Format(format, fileSize / 1024.0) + ML.GetText("INF_KBStr", "KB");
			}
			else
			{
				// Only values below the KB threshold reach here, for example 5 bytes with one
				// place gives "5.0B".
				size = string.Format(format, fileSize) + ML.GetText("INF_BStr", "B");
			}
			return size;
		}

		/// <summary>
		/// 根据文件字节数返回带单位的文件大小
		/// </summary>
		/// <param name="fileSize">文件大小</param>
		/// <returns></returns>
		public static void GetFileSizeStr(long fileSize, bool isTwoPlaces, bool needWrap, ref string size, ref string unit)
		{
			// Same thresholds and formatting as the string-returning overload, but the number and
			// unit come back separately; with needWrap the newline ends up at the end of size.
			if (fileSize == 0)
			{
				size = "0";
				unit = ML.GetText("INF_MBStr", "MB");
				return;
			}
			string format = isTwoPlaces ? "{0:0.00}" : "{0:0.0}";
			if (needWrap)
			{
				format += "\n";
			}
			int num = (isTwoPlaces) ? 100 : 10;

			if (fileSize >= 1048576 / num)
			{
				if (fileSize >= 104857600)
				{
					size = string.Format(format, fileSize / 1048576.0);
					unit = ML.GetText("INF_MBStr", "MB");
				}
				else
				{
					size = string.Format(format, fileSize / 1048576.0);
					unit = ML.GetText("INF_MBStr", "MB");
				}
			}
			else if (fileSize >= 1024 / num)
			{
				size = string.Format(format, fileSize / 1024.0);
				unit = ML.GetText("INF_KBStr", "KB");
			}
			else
			{
				size = string.Format(format, fileSize);
				unit = ML.GetText("INF_BStr", "B");
			}
		}

		/// <summary>
		/// 获取缩略图
		/// </summary>
		/// <param name="img">原始图片</param>
		/// <param name="needSize">所需缩略图的尺寸</param>
		/// <returns></returns>
		public static Bitmap GetThumbImg(Bitmap img, Size needSize)
		{
			// The crop rectangle keeps the target aspect ratio, so the thumbnail is a centred crop
			// rather than a stretched copy.
			Rectangle clipRect = CalcClipRect(new Rectangle(0, 0, img.Width, img.Height), new Rectangle(0, 0, needSize.Width, needSize.Height));
			try
			{
				// Copies the source DPI so the drawn rectangle maps pixel for pixel.
				using (Bitmap outputBmp = new Bitmap(needSize.Width, needSize.Height))
				{
					outputBmp.SetResolution(img.HorizontalResolution, img.VerticalResolution);
					using (Graphics graphics = Graphics.FromImage(outputBmp))
					{
						graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
						graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						graphics.DrawImage(img, new Rectangle(0, 0, needSize.Width, needSize.Height), clipRect, GraphicsUnit.Pixel);
						// A clone is returned because the using block disposes outputBmp as soon
						// as it returns.
						return outputBmp.Clone() as Bitmap;
					}
				}
			}
			catch
			{
				// If the default-format path throws, the same drawing is retried on a 16bpp RGB555
				// bitmap, which holds no alpha channel.
				using (Bitmap outputBmp = new Bitmap(needSize.Width, needSize.Height, PixelFormat.Format16bppRgb555))
				{
					using (Graphics graphics = Graphics.FromImage(outputBmp))
					{
						graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
						graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
						graphics.DrawImage(img, new Rectangle(0, 0, needSize.Width, needSize.Height), clipRect, GraphicsUnit.Pixel);
						return outputBmp.Clone() as Bitmap;
					}
				}
			}
		}

		/// <summary>
		/// 计算缩略图对应的截取范围
		/// </summary>
		/// <param name="srcRect">原始图片的范围</param>
		/// <param name="destRect">目标图片的范围</param>
		/// <returns></returns>
		private static Rectangle CalcClipRect(Rectangle srcRect, Rectangle destRect)
		{
			// Crops the longer side of the source to match the target ratio and centres the crop.
			// For a 400x300 source and a 100x100 target the ratio is 1 and 400/300 ≥ 1, so width =
			// 300 and x = (400 - 300)/2 = 50, giving (50, 0, 300, 300).
			Rectangle clipRect = Rectangle.Empty;
			double destRatio = (double)destRect.Width / destRect.Height;
			if (((double)srcRect.Width / srcRect.Height) >= destRatio)
			{
				int width = (int)(srcRect.Height * destRatio);
				clipRect = new Rectangle((srcRect.Width - width) / 2, 0, width, srcRect.Height);
			}
			else
			{
				int height = (int)(srcRect.Width / destRatio);
				clipRect = new Rectangle(0, (srcRect.Height - height) / 2, srcRect.Width, height);
			}
			return clipRect;
		}

		/// <summary>
		/// 设置预览视图中缩略图的尺寸
		/// </summary>
		/// <param name="width">图片宽度</param>
		/// <param name="height">图片高度</param>
		public static void SetPhotoViewThumbSize(GPhotoView photoView, int width, int height)
		{
			// Caps the longer side at 256 and keeps the aspect ratio. For 1024x512 the ratio 0.5
			// is not above 1, so the scale is 256/1024, giving 256x128; a square goes through the
			// else branch. Sizes within 256 are kept as they are.
			if (width > 256 || height > 256)
			{
				double ratio = (double)height / width;
				if (ratio > 1)
				{
					ratio = 256.0 / height;
					width = (int)(width * ratio);
					height = 256;
				}
				else
				{
					ratio = 256.0 / width;
					height = (int)(height * ratio);
					width = 256;
				}
			}

			photoView.ThumbSize = new Size(width, height);
		}

		/// <summary>
		/// 旋转图片(拍摄方向)
		/// </summary>
		/// <param name="bmp"></param>
		public static void RotateImg(Bitmap bmp)
		{
			if (bmp == null)
				return;
			try
			{
				// Looks for property 0x0112, the EXIF Orientation tag, and stops after the first
				// one found.
				foreach (PropertyItem pi in bmp.PropertyItems)
				{
					if (pi.Id == 0x0112)//274
					{
						// Only values 3, 6 and 8 rotate the bitmap in place; mirrored orientations
						// and unknown values are only traced.
						switch (ConvertToInt16U(pi.Value))
						{
							case 1:
								Trace.WriteLine("<SE_ImgAttach> 水平(普通)");
								break;
							case 2:
								Trace.WriteLine("<SE_ImgAttach> 水平鏡像");
								break;
							case 3:
								bmp.RotateFlip(RotateFlipType.Rotate180FlipNone);
								break;
							case 4:
								Trace.WriteLine("<SE_ImgAttach> 垂直鏡像");
								break;
							case 5:
								Trace.WriteLine("<SE_ImgAttach> 水平鏡像回転270");
								break;
							case 6:
								bmp.RotateFlip(RotateFlipType.Rotate90FlipNone);
								break;
							case 7:
								Trace.WriteLine("<SE_ImgAttach> 水平鏡像回転90");
								break;
							case 8:
								bmp.RotateFlip(RotateFlipType.Rotate270FlipNone);
								break;
							default:
								Trace.WriteLine("<SE_ImgAttach> No definition");
								break;
						}
						break;
					}
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine("<SE_SmsListItem> RotateImg Error:" + ex.Message);
			}
		}

		/// <summary>
		/// 转换字节数组为无符号16位整数
		/// </summary>
		/// <param name="arr"></param>
		/// <returns></returns>
		private static UInt32 ConvertToInt16U(byte[] arr)
		{
			try
			{
				// Reads two bytes little-endian, so {6, 0} gives 6; any other length or an error
				// gives 0, which falls to the default case above.
				if (arr.Length != 2)
					return 0;
				return Convert.ToUInt16(arr[1] << 8 | arr[0]);
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// Maps a path to the mount point DriveInfo should query. It only differs from
		/// Path.GetPathRoot on macOS newer than 10.14, and any exception falls back to
		/// Path.GetPathRoot.
		/// </summary>
		public static string GetPathRoot(string path)
		{
			try
			{
				if (beyondSystemVersion(10, 14))
				{
					// The parent of the user's Music folder is the home directory, so paths under
					// it resolve to the data volume.
					if (path.Contains(Path.GetDirectoryName(Foundation.NSSearchPath.GetDirectories(Foundation.NSSearchPathDirectory.MusicDirectory, Foundation.NSSearchPathDomain.User, true)[0])) )
					{
						return "/System/Volumes/Data";
					}
					if (path.Contains("/Volumes/"))
					{
						// "/Volumes/Disk/a" splits into "", "Volumes", "Disk", "a", and the first
						// three are rejoined as "/Volumes/Disk".
						string[] lsStr = path.Split('/');
						if (lsStr.Length >= 3)
						{
							return string.Format("{0}/{1}/{2}", lsStr[0], lsStr[1], lsStr[2]);
						}
					}
				}
			}
			catch
			{
			}
			return Path.GetPathRoot(path);
		}


		/// <summary>
		/// Strictly newer than major.minor: with (10, 14), version 10.15 or 11.0 returns true and
		/// 10.14 returns false. A missing or one-part version returns false.
		/// </summary>
		public static bool beyondSystemVersion(int major, int minor)
		{
			var checkVersion = macOSVersion;
			if (null != checkVersion)
			{
				var strArr = checkVersion.Split('.');
				if (strArr.Length >= 2)
				{
					var nowMajor = int.Parse(strArr[0]);
					var nowMinor = int.Parse(strArr[1]);
					if (nowMajor > major || (nowMajor == major && nowMinor > minor))
					{
						return true;
					}

				}
			}
			return false;
		}

		public static string macOSVersion
		{
			get
			{
				// Reads ProductVersion from the system version plist on each access; null when the
				// file cannot be loaded.
				var info = Foundation.NSDictionary.FromFile("/System/Library/CoreServices/SystemVersion.plist");
				if (null != info)
				{
					return info.ObjectForKey(new Foundation.NSString("ProductVersion")).ToString ();
				}

				return null;

			}
		}

		/// <summary>
		/// 取得导出视频文件、照片文件需要的空间是否足够
		/// </summary>
		/// <param name="destPath"></param>
		/// <returns>true足够，false不足够</returns>
		public static bool CheckExportDiskSpace(string destPath, long totalSize)
		{
			try
			{
				// A 10 MB margin is kept back: with 500 MB free, 495 MB needed gives 490 < 495, so
				// false.
				DriveInfo info = new DriveInfo(GetPathRoot(destPath));
				return info.AvailableFreeSpace - 10 * 1024 * 1024 >= totalSize;
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine("<SE> CheckExportDiskSpace Error: " + e.Message);
			}

			// When the drive cannot be queried, the check reports enough space so the export is
			// not blocked.
			return true;
		}

		/// <summary>
		/// 打开URL
		/// </summary>
		/// <param name="type">URL的类型</param>
		/// <param name="needOpen">是否需要打开</param>
		public static string OpenURL(UrlType type, bool needOpen = true)
		{
			// Types without a case leave the URL empty, and it is still passed to OpenUrl when
			// needOpen is true.
			string url = string.Empty;
			switch (type)
			{
				case UrlType.AppleWebSite:
					url = GetCurURL("DownloadiTunesPage", 22);
					break;
				case UrlType.BackupAndScanFailed://备份&扫描失败，处理方法参考
                    url = "http://support.vendor.example/how-tos/what-to-do-if-the-photo-compress-failed.html";
					break;
				case UrlType.BackupEncryptFAQ:
					url = "https://support.apple.com/en-us/HT205220#off";
					break;
				case UrlType.FindMyDevFAQ:
					url = GetCurURL("CloseFindMyiPhonePage", 29);
					break;
				case UrlType.WipeFailed:
					url = GetCurURL("EraserFailedPage", 39);
					break;
				case UrlType.CompressFailed:
					url = "http://support.vendor.example/how-tos/what-to-do-when-i-failed-to-erase-the-data.html";
					break;
			}
			if (needOpen)
			{
				FileUtils.OpenUrl(url, true);
			}
			return url;
		}

		private static string GetCurURL(string itemName, int customNumber)
		{
			// A customized URL for the item takes precedence; otherwise a fixed URL is built with
			// customNumber as a parameter.
			string url = CustomizeClient.StringInfo(itemName);
			if (string.IsNullOrEmpty(url))
			{
				url = string.Format("http://cbs.vendor.example/go.php?m=ck&pid={0}&num={1}", 3360, customNumber);
			}
			return url;
		}

		/// <summary>
		/// 打开SupportCenter
		/// </summary>
		public static void OpenSupportCenter()
		{
			string userName = string.Empty;

			// The member's email is only used to tag the registration event below.
			if (WAF.LogonMember != null)
			{
				userName = WAF.LogonMember.Email;
			}

            var pid = 3360;
            int.TryParse(CustomizeClient.PID,out pid);
			GATracker.Instance.TrackEvent("Support_Info", "Support_ClickFrom", "Erase", null);
			GATracker.Instance.TrackEvent("Support_Info", "Support_IfRegistered", string.IsNullOrEmpty(userName) ? "NoRegistered" : "isRegistred", null);
			// Same precedence as GetCurURL: the customized contact page first, otherwise a URL
			// built from the product id and the three-part version.
			string url = CustomizeClient.StringInfo("ContactPage");
			if (string.IsNullOrEmpty(url))
			{

				url = string.Format("http://cbs.vendor.example/go.php?pid={0}&m=dc&vid={1}", AppConfig.System.ProductId.ToString(), GetShortVersion());
			}
			FileUtils.OpenUrl(url, false);
		}

		/// <summary>
		/// 获得数据库区分的支持机型版本号
		/// 版本号格式：1.1.2
		/// </summary>
		/// <returns></returns>
		public static string GetShortVersion() {
			Version v = new Version(Application.ProductVersion);
			return v.ToString(3);
		}

		/// <summary>
		/// 根据内容是否超长处理table的header中item的tooltip显示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public static void OnColumnItemSizeChanged(object sender, EventArgs e)
		{
			// Meant to be attached to a header item's size-change event, so the tooltip tracks
			// whether the text still fits.
			GHeaderItem item = sender as GHeaderItem;
			if (item != null)
			{
				string text = item.Text;
				if (string.IsNullOrEmpty(text)) //为空则直接返回
				{
					return;
				}

				// Measures at 9pt bold and adds 8 pixels of padding, so the tooltip appears only
				// when the label would be cut off.
				Font font = new Font(item.Font.FontFamily, 9, FontStyle.Bold);
				if (TextRenderer.MeasureText(text, font).Width + 8 > item.Width)
				{
					item.ToolTip = text;
				}
				else
				{
					item.ToolTip = string.Empty;
				}
			}
		}

		/// <summary>
		/// 匹配字符串是否匹配指定的模式
		/// </summary>
		/// <param name="matchingText">原文</param>
		/// <param name="searchText">模式</param>
		/// <returns>true:匹配，false:不匹配（即搜出来的结果为空集合）</returns>
		public static bool IsStringMatch(string matchingText, string searchText)
		{
			//不区分大小写进行匹配
			if (!String.IsNullOrEmpty(matchingText) && matchingText.ToLower().Contains(searchText.ToLower()))
			{
				// Case-insensitive substring test; an empty searchText matches any non-empty text,
				// and an empty or null matchingText never matches.
				return true;
			}
			return false;
		}

		/// <summary>
		/// 获取媒体毛玻璃效果缩略图
		/// </summary>
		/// <param name="attach"></param>
		public static string GetMediaThumbnail(IFileMedia attach)
		{
			// Order matters: a null attachment, then location MIME type, then a missing path
			// decide first, and only then the file extension.
			if (attach == null) return "UnKnownDefaultImage";
			if (attach.MimeType == "text/x-vlocation")
			{
				return "LocationDefaultImage";
			}
			if (string.IsNullOrEmpty(attach.Path))
			{
				// Media types not listed here fall through to the extension lookup below.
				switch (attach.MediaType)
				{
					case MediaType.Unknown:
					case MediaType.Other:
					case MediaType.Application:
					case MediaType.Voicemail:
						return "UnKnownDefaultImage";
					case MediaType.AppleAudio:
						return "AudioDefaultImage";
					case MediaType.AppleVideo:
						return "VideoDefaultImage";
					case MediaType.Photo:
						return PhotoDefaultSkinName;
					case MediaType.Note:
					case MediaType.Message:
					case MediaType.Reminder:
					case MediaType.Calendar:
						return "TxtDefaultImage";
					case MediaType.VirtualCard:
						return "VcfDefaultImage";
				}
			}
            string fileType;try{
			// The extension is upper-cased with its dot, for example ".JPG", so the format lists
			// and literals are compared in that form.
			fileType = Path.GetExtension(attach.Path).ToUpper();
            }catch(Exception){
                // Fallback for paths that Path.GetExtension rejects: everything from the last dot
                // on is used.
                int index = attach.Path.LastIndexOf('.');
                fileType=attach.Path.Substring(index).ToUpper();
            }

			string strSkin = string.Empty;

			if (MainConstant.ImageFormats.Contains(fileType))
			{
				strSkin = PhotoDefaultSkinName;
			}
			else if (MainConstant.MovieFormats.Contains(fileType))
			{
				strSkin = "VideoDefaultImage";
			}
			else if (MainConstant.MusicFormats.Contains(fileType))
			{
				strSkin = "AudioDefaultImage";
			}
			else if (MainConstant.CompressedFileFormats.Contains(fileType))
			{
				strSkin = "ZipDefaultImage";
			}
			else if (fileType.Equals(".VCF"))
			{
				strSkin = "VcfDefaultImage";
			}
			else if (fileType.Equals(".PDF"))
			{
				strSkin = "PDFDefaultImage";
			}
			else if (fileType.Contains(".XLS"))
			{
				strSkin = "ExcelDefaultImage";
			}
			else if (fileType.Contains(".PPT"))
			{
				strSkin = "PPTDefaultImage";
			}
			else if (fileType.Contains(".TXT"))
			{
				strSkin = "TxtDefaultImage";
			}
			else if (fileType.Contains(".DOC"))
			{
				strSkin = "WordDefaultImage";
			}
			else if (fileType.Contains(".KEY"))
			{
				strSkin = "KeynoteDefaultImage";
			}
			else if (fileType.Contains(".NUMBERS"))
			{
				strSkin = "NumbersDefaultImage";
			}
			else if (fileType.Contains(".PAGES"))
			{
				strSkin = "PagesDefaultImage";
			}
			else
			{
				// Unrecognised extensions fall back to the media type, and anything left still
				// gets the unknown skin, so the result is never empty.
				switch (attach.MediaType)
				{
					case MediaType.AppleAudio:
						strSkin = "AudioDefaultImage";
						break;
					case MediaType.Photo:
						strSkin = PhotoDefaultSkinName;
						break;
					case MediaType.VirtualCard:
						strSkin = "VcfDefaultImage";
						break;
					default:
						break;
				}
				if (string.IsNullOrEmpty(strSkin))
				{
					strSkin = "UnKnownDefaultImage";
				}
			}

			return strSkin;
		}

		/// <summary>
		/// 获取缩略图路径
		/// </summary>
		/// <param name="shortFileName">大图片文件名</param>
		/// <returns></returns>
		public static string GetThumbPath(string shortFileName)
		{
			// Creates the cache folder on demand, so callers can write to the returned path
			// directly.
			string thumbnailCachePath = AppConfig.SEWorkingDirectory.ThumbnailCachePath;
			if (!Directory.Exists(thumbnailCachePath))
				Directory.CreateDirectory(thumbnailCachePath);
			// A fresh GUID prefix keeps cached thumbnails of files with the same name apart; on a
			// collision the method simply tries again.
			string shortThumbPath = Guid.NewGuid().ToString() + "-" + PathUtils.ReplaceFileNameInvalidChars(shortFileName, '_');
			string thumbPath = Path.Combine(thumbnailCachePath, shortThumbPath);

			return File.Exists(thumbPath) ? GetThumbPath(shortFileName) : thumbPath;
		}

		/// <summary>
		/// 图片按宽/高最大值截取，并保存至缩略图路径
		/// </summary>
		/// <param name="srcImg"></param>
		/// <param name="thumbImgPath"></param>
		public static void ClipSourceImg(System.Drawing.Image srcImg, int size, string thumbImgPath)
		{
			// Scales the image so its shorter side equals size and keeps the aspect ratio; for
			// 800x600 and size 100 the result is 133x100. Nothing is cropped.
			int oldWidth = srcImg.Width;
			int oldHeight = srcImg.Height;

			Bitmap bitmap = null;
			if (oldWidth > oldHeight)
			{
				bitmap = new Bitmap(srcImg, ((oldWidth * size) / oldHeight), size);
			}
			else
			{
				bitmap = new Bitmap(srcImg, size, ((oldHeight * size) / oldWidth));
			}
			bitmap.Save(thumbImgPath);
			bitmap.Dispose();
		}

		/// <summary>
		/// Normal and active colours for the focus rings drawn by PaintBorder.
		/// </summary>
		private static Color NormalColor = Color.FromArgb(204, 204, 204);
		private static Color ActivateColor = Color.FromArgb(0, 162, 234);

		public static void PaintBorder(Rectangle rect, Graphics g, bool hot, bool selected, bool pressed, bool drawNormal) {
			// Rings 2 and 3 pixels outside rect; the -1 makes up for DrawRectangle drawing one
			// pixel past the given width and height.
			Rectangle g2 = new Rectangle(rect.X - 2, rect.Y - 2, (rect.Width + 4) - 1, (rect.Height + 4) - 1);
			Rectangle g3 = new Rectangle(rect.X - 3, rect.Y - 3, (rect.Width + 6) - 1, (rect.Height + 6) - 1);
			// Any of hot, selected or pressed draws both rings in the active colour; otherwise
			// only the outer ring is drawn, and only when drawNormal is set.
			if (hot | selected | pressed)
			{
				g.DrawRectangle(new Pen(ActivateColor, 1), g2);
				g.DrawRectangle(new Pen(ActivateColor, 1), g3);
			}
			else if (drawNormal)
			{
				g.DrawRectangle(new Pen(NormalColor, 1), g3); }
		}

		/// <summary>
		/// 获取此附件的默认皮肤名
		/// </summary>
		/// <param name="attach">附件</param>
		/// <returns>默认皮肤名</returns>
		public static string GetAttachDefaultSkin(IAttachment attach)
		{
			string fileType;
            try
            {
                // Same extension mapping as GetMediaThumbnail, except music maps to
                // "MusicDefaultImage" and there is no fallback by media type.
                fileType = Path.GetExtension(attach.Path).ToUpper();
            }
            catch (Exception)
            {
                int index = attach.Path.LastIndexOf('.');
                fileType = attach.Path.Substring(index).ToUpper();
            }

			string strSkin = string.Empty;

			if (MainConstant.ImageFormats.Contains(fileType))
			{
				strSkin = "PhotoDefaultImage";
			}
			else if (MainConstant.MovieFormats.Contains(fileType))
			{
				strSkin = "VideoDefaultImage";
			}
			else if (MainConstant.MusicFormats.Contains(fileType))
			{
				strSkin = "MusicDefaultImage";
			}
			else if (MainConstant.CompressedFileFormats.Contains(fileType))
			{
				strSkin = "ZipDefaultImage";
			}
			else if (fileType.Equals(".VCF"))
			{
				strSkin = "VcfDefaultImage";
			}
			else if (fileType.Equals(".PDF"))
			{
				strSkin = "PDFDefaultImage";
			}
			else if (fileType.Contains(".XLS"))
			{
				strSkin = "ExcelDefaultImage";
			}
			else if (fileType.Contains(".PPT"))
			{
				strSkin = "PPTDefaultImage";
			}
			else if (fileType.Contains(".TXT"))
			{
				strSkin = "TxtDefaultImage";
			}
			else if (fileType.Contains(".DOC"))
			{
				strSkin = "WordDefaultImage";
			}
			else if (fileType.Contains(".KEY"))
			{
				strSkin = "KeynoteDefaultImage";
			}
			else if (fileType.Contains(".NUMBERS"))
			{
				strSkin = "NumbersDefaultImage";
			}
			else if (fileType.Contains(".PAGES"))
			{
				strSkin = "PagesDefaultImage";
			}
			else
			{
				strSkin = "UnKnownDefaultImage";
			}

			return strSkin;
		}

		/// <summary>
		/// 将note中的文本中的<div> </div>标签去除
		/// </summary>
		/// <param name="textValue"></param>
		/// <returns></returns>
		public static string ReplaceNoteStringValue(string textValue)
		{
			if (string.IsNullOrEmpty(textValue))
			{
				return textValue;
			}

			// Strips the listed note tags one by one before the generic regex pass in
			// ReplaceHtmlTag; line-break tags are removed, not turned into newlines.
			textValue = textValue.Replace("</div>", "");
			textValue = textValue.Replace("<div>", "");

			textValue = textValue.Replace("</b>", "");
			textValue = textValue.Replace("<b>", "");

			textValue = textValue.Replace("</i>", "");
			textValue = textValue.Replace("<i>", "");

			textValue = textValue.Replace("￼", "");   //"￼”的ascall位 65532 这个位置要留空。要不然报错 

			textValue = textValue.Replace("<br>", "");
			textValue = textValue.Replace("</br>", "");

			textValue = textValue.Replace("</u>", "");
			textValue = textValue.Replace("<u>", "");

			textValue = textValue.Replace("</li>", "");
			textValue = textValue.Replace("<li>", "");

			textValue = textValue.Replace("</ul>", "");
			textValue = textValue.Replace("<ul>", "");

			textValue = textValue.Replace("&nbsp;", "");

			// Length 0 means the result is not truncated.
			return ReplaceHtmlTag(textValue, 0);
		}


		/// <summary>
		/// 替换html标记
		/// </summary>
		/// <param name="html"></param>
		/// <param name="length"></param>
		/// <returns></returns>
		public static string ReplaceHtmlTag(string html, int length = 0)
		{
			//过滤全部标签
			string strText = System.Text.RegularExpressions.Regex.Replace(html, "<[^>]+>", "");
			//过滤&nbsp;等特殊符号
			strText = System.Text.RegularExpressions.Regex.Replace(strText, "&[^;]+;", "");

			// Entities are removed, not decoded, so "a &amp; b" becomes "a  b". Truncation cuts
			// the stripped text to the first length characters.
			if (length > 0 && strText.Length > length)
			{
				return strText.Substring(0, length);
			}
			else
			{
				return strText;
			}
		}

		/// <summary>
		/// 删除adbkey秘钥文件，后删除1次至5次，从第二次开始delete的时候没有等上次大于1秒
		/// </summary>
		public static void DeleteAdbKey()
		{
			try
			{
				// Goes two directories above the roaming application-data folder and then into
				// ".Android", where the adbkey file is looked for.
				string adbFolder = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData))), ".Android");
				Trace.WriteLine(adbFolder);
				if (Directory.Exists(adbFolder))
				{
					string key = Path.Combine(adbFolder, "adbkey");
					int delCnt = 0;
					// Deletes at most five times while the file still exists; the loop stops as
					// soon as the file is gone or a delete throws.
					while (delCnt < 5)
					{
						if (File.Exists(key))
						{
							try
							{
								delCnt++;
								File.Delete(key);
							}
							catch (Exception e)
							{
								Trace.WriteLine(e.Message, "DeleteAdbKey");
								break;
							}
						}
						else
						{
							break;
						}
					}
				}
			}
			catch (Exception e)
			{
				Trace.WriteLine(e.Message);
			}
		}
	}
}
