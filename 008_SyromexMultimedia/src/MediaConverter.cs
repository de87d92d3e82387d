/*
 * Drives a native media converter. The constructor creates the converter COM object and takes its
 * decode manager and encode controller. Callers then queue sources, set an output file or storage
 * and the split, encode, subtitle and fade options, and call Start. StartInternal configures one
 * work task: it adds each source to the decoder, gives video and audio streams consecutive
 * indexes, applies trims for a requested clip and sums the length used for progress. It then adds
 * encoder channels and puts video and audio filter chains between the decoder and sink streams
 * before starting. Native callbacks reach ConverterCallback, which throttles progress and raises
 * ProgressChanged, turning a handler's Cancel into the callback's return value.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Syromex.Multimedia.Interfaces;
using System.Runtime.InteropServices;
using Syromex.COM;
using ZALRELIN.Common;
using System.IO;
using System.Diagnostics;

namespace Syromex.Multimedia
{
	/// <summary>
	/// 使用封装原始对象的高级媒体编码器
	/// </summary>
	public class MediaConverter : DisposableObject
	{
		/// <summary>
		/// 时间放大10000000倍
		/// </summary>
		const long TIME_SCALE = 10000000;
		/// <summary>
		/// 原始媒体转换接口
		/// </summary>
		private IntPtr converterPtr;
		/// <summary>
		/// 原始媒体转换接口
		/// </summary>
		private IMediaConverterEx converter;
		/// <summary>
		/// 解码控制器
		/// </summary>
		private IDecMgrExBase decodeMgr;

		/// <summary>
		/// 编译控制器
		/// </summary>
		private IEncodeCtrlBase encodeCtrl;

		/// <summary>
		/// 切割选项
		/// </summary>
		private SplitParams split;

		/// <summary>
		/// 编码选项
		/// </summary>
		private EncoderParams encParams;

		/// <summary>
		/// 特效选项
		/// </summary>
		private SubPicTitleParams subPicParams;

		/// <summary>
		/// 输出目录路径
		/// </summary>
		private string outputFile;

		/// <summary>
		/// 输出流
		/// </summary>
		private IComDirectoryConsumer outputStorage;

		/// <summary>
		/// 事件
		/// </summary>
		public event MediaEncodeProgressEventHandler ProgressChanged
		{
			add 
			{
				progressChanged += value;
			}
			remove
			{
				progressChanged -= value;
			}
		}
		/// <summary>
		/// 事件句柄
		/// </summary>
		private MediaEncodeProgressEventHandler progressChanged;

		/// <summary>
		/// 进度回调
		/// </summary>
		ConverterCallback callback;

		/// <summary>
		/// 进度间隔，默认100毫秒
		/// </summary>
		private int progressInterval=100;

		/// <summary>
		/// 总时间
		/// </summary>
		double totalLength;

		/// <summary>
		/// 上一次汇报的进度
		/// </summary>
		double lastpercent;

		/// <summary>
		/// 进度
		/// </summary>
		private long lastwparam=-1;

		/// <summary>
		/// 计时器
		/// </summary>
		Stopwatch convertWatch;

		/// <summary>
		/// 上次汇报进度的时间
		/// </summary>
		TimeSpan lastTime;

		/// <summary>
		/// 淡入淡出
		/// </summary>
		CFadeParams fadeParams;

		/// <summary>
		/// 构建对象
		/// </summary>
		public MediaConverter()
		{
			// A result other than S_OK throws CreateInterfaceException carrying the native code,
			// so no converter object is constructed.
			int ret = WSInterfaceFactory.CreateInstance(mmids.CLSID_CMediaConverterEx, null, 1, mmids.IID_IMediaConverterEx, out converterPtr);
			if (ret != SUtility.S_OK)
			{
				throw new CreateInterfaceException("Could not init media converter.", ret);
			}
			// The raw pointer is kept alongside the wrapper. The Interface property re-wraps it,
			// and Dispose releases it separately.
			converter = (IMediaConverterEx)Marshal.GetObjectForIUnknown(converterPtr);
			decodeMgr = converter.GetDecMgrExBaseInterface();
			encodeCtrl = converter.GetEncodeCtrlBaseInterface();
			// The delegate is held in a field so the instance given to SetCallBack in
			// StartInternal stays referenced for as long as this object lives.
			callback = new ConverterCallback(ConverterCallback);
		}
		/// <summary>
		/// 释放内存
		/// </summary>
		/// <param name="disposing">是否手动释放内存</param>
		protected override void Dispose(bool disposing)
		{
			// Releases the decode and encode interfaces, then final-releases the converter
			// wrapper, then closes the output storage, and last drops the raw reference from
			// CreateInstance.
			if (decodeMgr != null)
			{
				Marshal.ReleaseComObject(decodeMgr);
			}
			if (decodeMgr != null)
			{
				Marshal.ReleaseComObject(encodeCtrl);
			}
			// The field is cleared before FinalReleaseComObject so it never refers to a released
			// wrapper.
			IMediaConverterEx conv = converter;
			if (conv != null)
			{
				converter = null;
				Marshal.FinalReleaseComObject(conv);
			}
			this.CloseOutputStream();
			// This is the reference returned by CreateInstance, released separately from the
			// runtime wrapper's own references.
			IntPtr v = converterPtr;
			if (v != IntPtr.Zero)
			{
				converterPtr = IntPtr.Zero;
                Marshal.Release(v);
			}
			converter = null;
			decodeMgr = null;
			encodeCtrl = null;
			base.Dispose(disposing);
		}

		/// <summary>
		/// 添加视频或音频来源
		/// </summary>
		/// <param name="mediaPath">视频文件名</param>
		/// <param name="mode">解码模式,Video_Audio或Video_Only</param>
		public void AddSource(string mediaPath, DEC_MODEL mode, SOURCE_TYPE sourceType)
		{
			// Only queues the source. The decoder sees it when StartInternal runs, so sources
			// added after Start are not part of that task.
			sources.Add(new Source(mediaPath, null, mode,sourceType));
		}
		/// <summary>
		/// 添加视频或音频来源
		/// </summary>
		/// <param name="source">视频流</param>
		/// <param name="mode">解码模式,Video_Audio或Video_Only</param>
		public void AddSource(IComFileProvider source, DEC_MODEL mode, SOURCE_TYPE sourceType)
		{
			// The file name is stored as empty by the Source constructor, and the provider is
			// handed to the decoder instead.
			sources.Add(new Source(null, source, mode,sourceType));
		}

		/// <summary>
		/// 关闭输出流对象
		/// </summary>
		private void CloseOutputStream()
		{
			// Output storage assigned through OutputStorage is disposed here, and this runs from
			// Dispose, so this object owns it.
			if (this.outputStorage != null)
			{
				COMHelper.DisposeComObject(this.outputStorage);
				outputStorage = null;
			}
		}

		/// <summary>
		/// 回调
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="wParam"></param>
		/// <param name="lpParam"></param>
		/// <param name="pPrivate"></param>
		/// <returns></returns>
		int ConverterCallback(ConverterMessage msg,long wParam,IntPtr lpParam,IntPtr pPrivate)
		{
			//percent
			double percent = this.lastpercent;
			// percent starts as the last reported value, so finish, error and file events carry
			// the most recent progress.
			MediaEncodingStep step;
			switch (msg)
			{
				case ConverterMessage.PROGRESSUPDATE:
					//总计时间,记录过的进度
					percent = wParam/100000.0/this.totalLength;
					//控制汇报进度，如果在指定时间内，且进度
					//有变化，则认为进度改变
					if (wParam > this.lastwparam && percent > this.lastpercent)
					{
						//有变化但时间不够也不汇报
						if ((this.convertWatch.Elapsed - this.lastTime).TotalMilliseconds < this.progressInterval)
						{
							// A dropped update does not advance lastwparam or lastpercent, so the
							// next callback is still compared with the last reported values.
							return 0;
						}
						//保存上次进度
						this.lastwparam = wParam;
						// Stored before clamping, so lastpercent can exceed 100 and later larger
						// values are still dropped.
						this.lastpercent = percent;
						this.lastTime = this.convertWatch.Elapsed;
						//给出进度
						percent = System.Math.Max(0,
                            System.Math.Min(100,percent)
							);
						// percent is clamped to 0..100. For example, wParam 300000000 with
						// totalLength 60 gives 300000000 / 100000 / 60 = 50.
						step = MediaEncodingStep.Encoding;
					}
					else
					{
						// No rise in both wParam and percent means no event.
						return 0;
					}
					break;
				// Finish, error and file messages skip the throttle and always raise an event.
				case ConverterMessage.TASKFINISH:
					step = MediaEncodingStep.Finished;
					break;
				case ConverterMessage.SOURCE_EXCEPTION:
				case ConverterMessage.STREAM_EXCEPTION:
				case ConverterMessage.FILE_EXCEPTION:
					step = MediaEncodingStep.Error;
					break;
				case ConverterMessage.FILE_CREATE:
					step = MediaEncodingStep.FileCreated;
					break;
				case ConverterMessage.FILE_START:
					step = MediaEncodingStep.FileStarted;
					break;
				case ConverterMessage.FILE_FINISH:
					step = MediaEncodingStep.FileFinished;
					break;
				case ConverterMessage.VIEWDRAWAFRAM:
					// Frame drawing messages are acknowledged with 0 and raise no event.
					return 0;
				// Unrecognised messages raise no event.
				default:
					step = MediaEncodingStep.Unknown;
					return 0;
			}
			//成功
			MediaEncodeProgressEventArgs args = null;
			//设置percent
			args = new MediaEncodeProgressEventArgs(step, percent);
			// Handlers run synchronously on the thread that invoked the native callback.
			OnProgressChanged(args);
			// If any handler sets Cancel, the callback returns 1; otherwise it returns 0.
			if (!args.Cancel)
			{
				return 0;
			}
			return 1;
		}

		/// <summary>
		/// 触发事件
		/// </summary>
		/// <param name="e"></param>
		private void OnProgressChanged(MediaEncodeProgressEventArgs e)
		{
			// Copying to a local avoids a null delegate if the last handler is removed between the
			// check and the call.
			MediaEncodeProgressEventHandler handler = progressChanged;
			if (handler != null)
			{
				handler(this, e);
			}
		}

		/// <summary>
		/// 包装对象
		/// </summary>
		private IMediaConverterEx Interface
		{
			get 
			{
				// Re-wraps converterPtr on every access. StartInternal, Pause, Resume and Stop use
				// this rather than the converter field.
				return (IMediaConverterEx)Marshal.GetObjectForIUnknown(converterPtr);
			}
		}

		/// <summary>
		/// 媒体文件信息
		/// </summary>
		public class Source
		{
			/// <summary>
			/// 本地视频文件名称
			/// </summary>
			public string fileName;
			/// <summary>
			/// 源视频流
			/// </summary>
			public IComFileProvider source;
			/// <summary>
			/// 解码模式
			/// </summary>
			public DEC_MODEL mode;
			public SOURCE_TYPE sourceType;
			/// <summary>
			/// 资源句柄，用于设置解码兰
			/// </summary>
			internal IntPtr hsource;

			/// <summary>
			/// 音视频段长度
			/// </summary>
			internal double length;

			/// <summary>
			/// 构建对象
			/// </summary>
			/// <param name="fileName"></param>
			/// <param name="source"></param>
			/// <param name="mode"></param>
			/// <param name="sourceType"></param>
			public Source(string fileName,IComFileProvider source,DEC_MODEL mode,SOURCE_TYPE sourceType)
			{
				// A null name becomes empty, so AddSource in StartInternal always receives a
				// string.
				this.fileName = (fileName==null?string.Empty:fileName);
				this.source = source;
				this.mode = mode;
				this.sourceType = sourceType;
			}
		}

		/// <summary>
		/// 切割选项
		/// </summary>
		public class SplitParams
		{
			/// <summary>
			/// The encode controller shared with the owning converter. This class never releases
			/// it.
			/// </summary>
			IEncodeCtrlBase converter;
			SplitStyle splitStyle;
			uint limit;

			internal SplitParams(IEncodeCtrlBase converter)
			{
				this.converter = converter;
			}

			/// <summary>
			/// 按指定的方式切割
			/// </summary>
			/// <param name="style">指定的切割方式</param>
			/// <param name="limit">切割界限</param>
			public void SplitBy(SplitStyle style,uint limit)
			{
				// Style and limit are recorded first. Styles other than BySize and ByTime are
				// stored but not forwarded to the controller.
				splitStyle = style;
				this.limit = limit;
				switch (style)
				{
					case SplitStyle.BySize:
						converter.SetFileSizeLimitation(limit);
						break;
					case SplitStyle.ByTime:
						converter.SetFileDurationLimitation(limit);
						break;
				}
			}

			/// <summary>
			/// 按时间限制切割
			/// </summary>
			/// <param name="limitTime">时间限制</param>
			public void SplitByTime(uint limitTime)
			{
				SplitBy(SplitStyle.ByTime, limitTime);
			}

			/// <summary>
			/// 按时间限制切割
			/// </summary>
			/// <param name="duration">时间限制</param>
			public void SplitByTime(double duration)
			{
				// Seconds are scaled by 1000 and truncated, so 2.5 becomes 2500, the same unit the
				// uint overload passes straight through.
				uint limit = (uint)(duration * 1000);
				SplitBy(SplitStyle.ByTime, limit);
			}

			/// <summary>
			/// 按大小限制切割
			/// </summary>
			/// <param name="limitSize">大小限制</param>
			public void SplitBySize(uint limitSize)
			{
				SplitBy(SplitStyle.BySize, limitSize);
			}

			/// <summary>
			/// 切割方式
			/// </summary>
			public SplitStyle SplitStyle
			{
				get 
				{
					return splitStyle;
				}
			}

			/// <summary>
			/// 切割界限
			/// </summary>
			public uint Limit
			{
				get 
				{
					return limit;
				}
			}

			/// <summary>
			/// 只读构造文件数
			/// </summary>
			public int Count
			{
				get
				{
					// Queried from the encode controller on every read, not cached.
					return converter.GetResultFileCount();
				}
			}
			/// <summary>
			/// 获取构造的文件
			/// </summary>
			/// <param name="index">文件索引</param>
			/// <returns>构造文件名</returns>
			public string this[int index]
			{
				get
				{
					return converter.GetResultFile(index);
				}
			}

		}

		/// <summary>
		/// 编码选项
		/// </summary>
		public class EncoderParams
		{
			IMediaConverterEx converter;
			internal EncodeParam encParam;
			internal EncoderParams(IMediaConverterEx converter)
			{
				this.converter = converter;
				// A fresh parameter object is made per EncoderParams. StartInternal reads it
				// through encParam for the output format, channels, resizer and audio settings.
				encParam = new EncodeParam();
			}

			public uint FourCC
			{
				get 
				{
					return encParam.FourCC;
				}
				set 
				{
					encParam.FourCC = value;
				}
			}

			/// <summary>
			/// 是否编码两次
			/// </summary>
			public bool TwoPassMode
			{
				get 
				{
					return encParam.Video.VideoParamEx.TwoPass;
				}
				set 
				{
					// Sets two-pass on both the video and the audio parameters. The getter reports
					// only the video flag.
					encParam.Video.VideoParamEx.TwoPass = value;
					encParam.Audio.AudioParamEx.TwoPass = value;
				}
			}

			public EncodeParam Param
			{
				get
				{
					return encParam;
				}
				set 
				{
					encParam = value;
				}
			}
			/// <summary>
			/// 预计需要硬盘空间
			/// </summary>
			public long EstimateDiskSpace
			{
				get 
				{
					return -1;
				}
			}
		}

		/// <summary>
		/// 字幕选项
		/// </summary>
		public class SubPicTitleParams
		{
			/// <summary>
			/// Used only if the file exists when StartInternal runs. opacity is passed unchanged to
			/// SetOpacity.
			/// </summary>
			public string subPicFileName;
			public int opacity;
			internal SubPicStyle subPicStyle;
			public SubPicTitleParams()
			{
				subPicStyle = new SubPicStyle();
            }

            public SubPicStyle SubStyle {

                get { return this.subPicStyle; }

                set { this.subPicStyle = value; }

            }
		}

		/// <summary>
		/// 设置工作目录路
		/// </summary>
		public string OutputFile
		{
			get 
			{
				return outputFile;
			}
			set 
			{
				// null is normalised to empty. An empty value makes StartInternal set no output
				// file, directory or storage.
				if (value == null)
				{
					value = string.Empty;
				}
				if (value != outputFile)
				{
					outputFile = value;
				}
			}
		}
		/// <summary>
		/// 设置工作目录
		/// </summary>
		public IComDirectoryConsumer OutputStorage
		{
			get 
			{
				return outputStorage;
			}
			set 
			{
				// Replacing the value does not dispose the previous storage. Only the one held at
				// Dispose is closed.
				if (value != outputStorage)
				{
					outputStorage = value;
				}
			}
		}

		/// <summary>
		/// 切割选项
		/// </summary>
		public SplitParams Split
		{
			get 
			{
				// Created on first access around the encode controller taken in the constructor.
				if (split == null)
				{
					split = new SplitParams(encodeCtrl);
				}
				return split;
			}
		}

		/// <summary>
		/// 编码选项
		/// </summary>
		public EncoderParams EncodeParams
		{
			get 
			{
				if (encParams == null)
				{
					// Created on first access. StartInternal goes through this property, so
					// encParams is never null there.
					encParams = new EncoderParams(converter);
				}
				return encParams;
			}
		}

		/// <summary>
		/// 字幕选项
		/// </summary>
		public SubPicTitleParams SubPicParams
		{
			get 
			{
				if (subPicParams == null)
				{
					subPicParams = new SubPicTitleParams();
				}
				return subPicParams;
			}
		}

		/// <summary>
		/// 视频操作选项
		/// </summary>
		public CFadeParams FadeParams
		{
			get 
			{
				// StartInternal checks the field, so fades are applied only if this property has
				// been read.
				if (fadeParams == null)
				{
					fadeParams = new CFadeParams();
				}
				return fadeParams;
			}
		}

		/// <summary>
		/// 设置汇报进度间隔，单位毫秒
		/// </summary>
		public int ProgressInterval
		{
			get
			{
				return progressInterval;
			}
			set
			{
				// No range check. With zero or a negative value, elapsed time is never below it,
				// so every rise in progress is reported.
				this.progressInterval = value;
			}
		}

		/// <summary>
		/// 视频操作选项
		/// </summary>
		public class CFadeParams
		{
			/// <summary>
			/// 淡入长度
			/// </summary>
			public double FadeInLength;
			/// <summary>
			/// 淡出长度
			/// </summary>
			public double FadeOutLength;
		}

		/// <summary>
		/// 源列表
		/// </summary>
		List<Source> sources=new List<Source>();

		/// <summary>
		/// 根据条件执行媒体转换
		/// </summary>
		/// <returns>0表示启动后台任务成功</returns>
		int StartInternal(double clipStart,double clipLen)
		{
			// All configuration below happens between BeginConfigConverterWorkTask and
			// EndConfigConverterWorkTask.
			IMediaConverterEx conv = this.Interface;
			conv.BeginConfigConverterWorkTask();
			conv.SetWorktaskType(AV_WORKTASK_TYPE.CODEC);
			decodeMgr.SetMultiSourceModel(MULTI_SOURCE_MODEL.INDEPENDENT);//设置转码方式为串转码
			conv.SetCallBack(callback, IntPtr.Zero);
			// lastIndex hands out consecutive stream indexes. For two sources that each have video
			// and audio: source 0 gets video 0 and audio 1, source 1 gets video 2 and audio 3.
			// videoTrack and audioTrack then keep the last ones, 2 and 3, which are the indexes
			// used for channels and filters below.
			int lastIndex = -1;
			int videoTrack = -1;
			int audioTrack = -1;
			// encParams is only created lazily by the EncodeParams property, so it is read through
			// that property here.
			bool videoDisable = EncodeParams.encParam.VideoDisable;
			// encParams is non-null here because the property read on the previous line created
			// it.
			bool audioDisable = encParams.encParam.AudioDisable;
			double currentLength = 0;
            double mediaLength = 0;
			totalLength = 0;
			for (int i = 0; i < sources.Count; ++i)
            {
				
				IntPtr p = IntPtr.Zero;
				// GetIUnknownForObject adds a reference, which is released after the source has
				// been configured.
				if (sources[i].source != null)
				{
					p = Marshal.GetIUnknownForObject(sources[i].source);
				}
				// The handle is kept on the Source and used for stream selection, media info and
				// trim settings.
				IntPtr h=decodeMgr.AddSource(sources[i].fileName,sources[i].source,sources[i].mode,sources[i].sourceType);
                sources[i].hsource = h;
				IMediaInfo info = decodeMgr.GetMediaInfo(h);
				// A source with no media info selects no streams and adds nothing to the lengths.
				if (info != null)
				{
					MediaFileInfo mediaInfo = new MediaFileInfo(info);
					DecParam param1, param2;
					param1 = param2 = null;
					mediaInfo.GetDecodeParam(ref param1, ref param2);
					Marshal.FinalReleaseComObject(info);
					// Once any source lacks a video stream, videoDisable stays true for all later
					// sources and for the encoder channels.
					if (param1 == null)
					{
						videoDisable = true;
					}
					if (!videoDisable)
					{
						lastIndex = videoTrack = ++lastIndex;
						decodeMgr.SelectStream(h, param1.Track, false, videoTrack);
                        
					}
					if (param2 == null)
					{
						audioDisable = true;
					}
					if (!audioDisable)
					{
						lastIndex = audioTrack = ++lastIndex;
						decodeMgr.SelectStream(h, param2.Track, false, audioTrack);
                        
					}
					//处理剪切，视频的剪切，Length<0时，表示无该段，不去处理
					mediaLength = mediaInfo.Length;
					sources[i].length = mediaLength;
                        
					double mediaClipLen = mediaLength;
					// The clip covers clipStart to clipStart+clipLen on a timeline where this
					// source starts at currentLength. Take sources of 10 s and 20 s with clip 15
					// and length 10. Source 0: skip is capped to 10 and it contributes 0. Source
					// 1: skip is 5, so StartTime is 5 s; EndTime is 25-10=15 s, and it contributes
					// 20-5-5=10.
					if (clipLen > 0)
					{
						STrimSegment trim = new STrimSegment();
						if (clipStart > currentLength)
						{
							double skip = clipStart - currentLength;
							if (mediaLength > 0 && skip > mediaLength)
							{
								skip = mediaLength;
							}
							trim.StartTime = (long)(skip * TIME_SCALE);
							mediaClipLen -= skip;
						}
						if (clipStart + clipLen < currentLength + mediaLength)
						{
							trim.EndTime = (long)((clipStart + clipLen - currentLength) * TIME_SCALE);
							mediaClipLen -= (currentLength + mediaLength) - (clipStart + clipLen);
						}
						// Existing trims are removed first, so each source carries just this one
						// segment.
						IMediaSetting mediaSetting = decodeMgr.GetMediaSettingInterace(h);
						mediaSetting.RemoveAllTrimSegments();
						STrimSegment oreult;
						mediaSetting.AddTrimSegment(out oreult, trim, true, true);
						Marshal.ReleaseComObject(mediaSetting);
					}
					//判断长度,-1表示有不是从0开始的需要处理secment，0表示图片
					if (mediaLength > 0)
					{
						// Only sources with a positive length count toward totalLength and advance
						// the timeline.
						totalLength += mediaClipLen;
						currentLength += mediaLength;
					}
				}
				if (p != IntPtr.Zero)
				{
					// Drops the reference taken above. If the count reaches zero or less, the
					// provider is disposed.
					int newRef=Marshal.Release(p);
					if (newRef <= 0)
					{
						COMHelper.DisposeComObject(sources[i].source);
					}
				}
				//如果已经截取到最后一段，
				if (clipLen > 0 && currentLength >= clipStart + clipLen)
				{
					// Once the timeline reaches the clip end, later sources are not added to the
					// decoder at all.
					break;
				}
			}
			//如果总长度为0，则可能是图片
			if (totalLength <= 0)
			{
				// Falls back to 180 so progress has a non-zero divisor when no source reported a
				// positive length.
				totalLength = 180;
			}
			if (clipLen <= 0)
			{
				// With no clip, clipLen becomes the total length, which the fade-out start below
				// is measured against.
				clipStart = 0;
				clipLen = totalLength;
			}
			//交给解码器吧
			conv.ConfirmDecMgrSetting();
			// encParams is non-null because StartInternal read it through EncodeParams.
			encodeCtrl.SetOutputFormat(this.encParams.FourCC);
			//如果指定了外部流，则会取代文件参数
			if (!string.IsNullOrEmpty(this.outputFile))
			{
				// With storage set, it replaces the directory, but the file name is still taken
				// from OutputFile.
				FileInfo info = new FileInfo(outputFile);
				if (this.outputStorage != null)
				{
					encodeCtrl.SetOutputStorage(outputStorage);
				}
				else
				{
					//转换目录路径
					string dir = info.DirectoryName;
					// Guarantees a trailing separator before the directory is passed on.
					if (!dir.EndsWith(new string(Path.DirectorySeparatorChar, 1), StringComparison.Ordinal))
					{
						dir += Path.DirectorySeparatorChar;
					}
					encodeCtrl.SetOutputDirectory(dir);
				}
				encodeCtrl.SetOutputFile(info.Name);
			}
			//通道
			if (!videoDisable)
			{
				//调整索引
				if (videoTrack < 0)
				{
					// If no source selected a video stream, the next free index is still allocated
					// for the channel.
					lastIndex = videoTrack = ++lastIndex;
				}
				{
					// The video channel is added with audio disabled; the audio channel below is
					// added with video disabled.
					EncodeParam encodeParam = encParams.encParam;
					encodeParam.VideoDisable = videoDisable;
					encodeParam.AudioDisable = true;
					encodeCtrl.AddChannel(videoTrack, ref encodeParam, IntPtr.Zero);
					// Only the 16:9 and 4:3 resize styles set a display ratio.
					switch (encodeParam.Video.ResizeStyle)   //手机模板课本封面报错，改成 16:9,和4:3
					{
						case VideoZoomMode.ResizeTo16_9:
							encodeCtrl.SetDisplayResulotion(0, 16, 9);
							break;
						case VideoZoomMode.ResizeTo4_3:
							encodeCtrl.SetDisplayResulotion(0, 4, 3);
							break;
					}
				}
			}
			if (!audioDisable)
			{
				//调整索引
				if (audioTrack < 0)
				{
					lastIndex = audioTrack = ++lastIndex;
				}
				{
					EncodeParam encodeParam = encParams.encParam;
					encodeParam.VideoDisable = true;
					encodeParam.AudioDisable = audioDisable;
					encodeCtrl.AddChannel(audioTrack, ref encodeParam, IntPtr.Zero);
				}
			}
			conv.ConfirmEncMgrSetting();
			//视频处理
			if (!videoDisable)
			{
				//处理视频字幕和特效
				{
					VideoFilterBuilder builder = new VideoFilterBuilder();
					// Builds the chain decoder stream to resizer, optional subtitle compositor and
					// output. On non-Windows systems the stream wrappers are released once handed
					// over.
					IMediaStream mediaStream = conv.GetDecoderStream(videoTrack);
					builder.SetInputVideoStream(mediaStream);
					if (!OSUtils.IsWindows && mediaStream != null)
					{
						Marshal.ReleaseComObject(mediaStream);
					}
					//特效处理
					{
						{
							IVideoResizer vr = builder.GetVideoResizer();
							// Output size, interpolation and resize mode come from the video
							// encode parameters.
							vr.SetOutputSize(encParams.encParam.Video.Width, encParams.encParam.Video.Height);
							vr.SetInterpolationMode(encParams.encParam.Video.Interpolation);
							vr.SetResizeMode(encParams.encParam.Video.ResizeStyle);
						}
						//添加字幕
						if (File.Exists(SubPicParams.subPicFileName))
						{
							IVideoCompositor vc = builder.GetVideoCompositor();
							IVideoCompositonItem vci = vc.AddByFileName(subPicParams.subPicFileName, new ComFileProvider(subPicParams.subPicFileName));
							vci.SetOpacity(SubPicParams.opacity);
						}
					}
					IMediaStream ms = builder.GetOutPutVideoStream();
					// The filtered stream becomes the converter's input for this track, and the
					// track's sink stream becomes its output.
					conv.SetInputStream(videoTrack, ms);
					if (!OSUtils.IsWindows && ms != null)
					{
						Marshal.ReleaseComObject(ms);
					}
					ISinkMediaStream sms = conv.GetSinkStream(videoTrack);
					conv.SetOutputStream(videoTrack, sms);
					if (!OSUtils.IsWindows && sms != null)
					{
						Marshal.ReleaseComObject(sms);
					}

				}
			}
			//音频处理
			if (!audioDisable)
			{
				AudioFilteBuilder builder = new AudioFilteBuilder();
				IMediaStream mediaStream = conv.GetDecoderStream(audioTrack);
				builder.SetInputAudioStream(mediaStream);
				if (!OSUtils.IsWindows && mediaStream != null)
				{
					Marshal.ReleaseComObject(mediaStream);
				}

				// Sample rate and channels come from the audio encode parameters.
				IAudioProcess process = builder.GetAudioProcess();
				//设置音频处理
				process.SetSampleRate(encParams.encParam.Audio.SampleRate);
				process.SetChannels(encParams.encParam.Audio.Channels);
				//设置淡入淡出
				IAudioFade fade = builder.GetAudioFade();
				if (fadeParams != null)
				{
					if (fadeParams.FadeInLength > 0 || fadeParams.FadeOutLength > 0)
					{
						// Fade-in starts at 0 and fade-out ends at clipLen. For example, clipLen
						// 30 and FadeOutLength 3 start the fade-out at 27.
						fade.SetFadeInOutTime(0, fadeParams.FadeInLength, clipLen - fadeParams.FadeOutLength, fadeParams.FadeOutLength);
					}
				}
				//设置音频编码器序位
				IMediaStream ms = builder.GetOutPutAudioStream();
				conv.SetInputStream(audioTrack, ms);
				if (!OSUtils.IsWindows && ms != null)
				{
					Marshal.ReleaseComObject(ms);
				}
				ISinkMediaStream sms = conv.GetSinkStream(audioTrack);
				conv.SetOutputStream(audioTrack, sms);
				if (!OSUtils.IsWindows && sms != null)
				{
					Marshal.ReleaseComObject(sms);
				}
			}
			// Progress state is reset before the task starts, so the throttle measures from this
			// start.
			conv.EndConfigConverterWorkTask();
			//重置显示每秒获取的进度
			this.lastwparam = -1;
			//重置计时器，并开始
			this.convertWatch = Stopwatch.StartNew();
			// Returns the native start result; 0 means the background task started.
			return conv.StartWorkTask();
		}

		/// <summary>
		/// 开始音频媒体转换
		/// </summary>
		/// <param name="beginTime">开始时间</param>
		/// <param name="length">截取长度</param>
		/// <returns>后台任务启动情况</returns>
		public int Start(double beginTime, double length)
		{
			// A length of zero or less converts all sources without trimming.
			return StartInternal(beginTime, length);
		}

		/// <summary>
		/// 开始音频媒体转换
		/// </summary>
		public int Start()
		{
			SetMediaInfoTime(0);
			// Converts all sources with no clip.
			return StartInternal(0, 0);
		}


		/// <summary>
		/// 暂停转码
		/// </summary>
		/// <returns></returns>
		public int Pause()
		{
			// Pause, Resume and Stop forward straight to the native work task and return its
			// result.
			return Interface.PauseWorkTask();
		}

		/// <summary>
		/// 恢复转码
		/// </summary>
		/// <returns></returns>
		public int Resume()
		{
			return Interface.ResumeWorkTask();
		}

		/// <summary>
		/// 停止转码
		/// </summary>
		/// <returns></returns>
		public int Stop()
		{
			return Interface.StopWorkTask();
		}

		/// <summary>
		/// 设置当前媒体时间
		/// </summary>
		/// <param name="mediaTime">时间</param>
		public void SetMediaInfoTime(double mediaTime)
		{
		}
	}
}
