using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Syromex.COM;

namespace A
{
    /// <summary>
    /// 任务工厂类型:音视频格式转换。
    /// </summary>
    public class OYH : RLK
    {
        /// <summary>
        /// Takes an output target as given rather than building a path from the settings. It also
        /// registers the instance with the static monitor shared by every OYH.
        /// </summary>
        public OYH(ICollection<ZYJ> inputFileInfos, VYJ fileInfo, KYH setting)
        {
            m_inputFileInfos = inputFileInfos;
            m_fileInfo = fileInfo;
            m_convertSetting = setting;
            s_taskMonitor.BB(this);
        }

        /// <summary>
        /// Single-file conversion. It wraps filePath in an LYJ input and builds the output path
        /// from the settings folder, the file name, the encoder size and FormatExt. Merge settings
        /// are refused with an ArgumentException.
        /// </summary>
        public OYH(string filePath, KYH setting)
        {
            m_inputFileInfos = new ZYJ[] { new LYJ(filePath) };
            // This must be assigned before BuildOutputPath, which reads the encoder width and
            // height through m_convertSetting.
            m_convertSetting = setting;
            OIH encodeParams = setting.EncodeParams;

            if (!setting.Merge)
            {
                m_outputPath = BuildOutputPath(setting.OutputLocation, Path.GetFileName(filePath), encodeParams.FormatExt);
                m_fileInfo = new TYJ(m_outputPath);
            }
            else
            {
                throw new ArgumentException(RYH.I(910));

            }
        }
        /// <summary>
        /// Same as the path-based constructor but keeps an existing input info. filePath only
        /// supplies the name of the output file.
        /// </summary>
        public OYH(ZYJ inputFileInfo, string filePath, KYH setting)
        {
            m_inputFileInfos = new ZYJ[] { inputFileInfo };
            m_convertSetting = setting;
            OIH encodeParams = setting.EncodeParams;

            if (!setting.Merge)
            {
                m_outputPath = BuildOutputPath(setting.OutputLocation, Path.GetFileName(filePath), encodeParams.FormatExt);
                m_fileInfo = new TYJ(m_outputPath);
            }
            else
            {
                throw new ArgumentException(RYH.I(910));

            }
        }
        #region 成员变量
        private ICollection<ZYJ> m_inputFileInfos;//输入文件集合
        private KYH m_convertSetting;//转换参数
        private DDM m_videoFormatConvertor;
        private VYJ m_fileInfo;//输出目标
        private string m_outputPath;   //输出文件路径
        private AutoResetEvent m_workDone;  //转换引擎释放事件,工作线程会受该事件继续/终止阻塞。
        private DateTime m_startTime;//记录转换起始时间
        private bool m_conversiontDone;//记录转换结果
        /// <summary>
        /// Set to PYH.BB by CheckDiskSpace when space is short, and exposed through
        /// diskSpaceNotEnough.
        /// </summary>
        private PYH m_DiskSpaceNotEnough;

        #endregion 成员变量

        /// <summary>
        /// One monitor is shared by all instances; of the three constructors, only the
        /// collection-based one registers with it.
        /// </summary>
        private static readonly TMK s_taskMonitor = new KNK();

        /// <summary>
        /// On cancel, the sink is detached and the engine released before the base handling, so no
        /// further callbacks reach this instance.
        /// </summary>
        protected override void Z(bool cancelled)
        {

            if (cancelled)//若取消完成，则
            {
                ReleaseConvertor();//关闭当前转换的相关资源
            }

            base.Z(cancelled);
        }

        /// <summary>
        /// Wakes the wait in RunConversion before base.AB runs. The field is copied to a local so
        /// that a reset to null between the check and Set cannot throw.
        /// </summary>
        public override void AB()
        {
            AutoResetEvent workDone = m_workDone;
            if (workDone != null)
            {
                workDone.Set();
            }

            base.AB();
        }

        /// <summary>
        /// 释放视频格式转换器
        /// </summary>
        private void ReleaseConvertor()
        {
            // The field is cleared before teardown, so a repeated call finds no engine. Detaching
            // XB stops Sink callbacks, and any exception from the teardown goes to OUK.I instead
            // of propagating.
            if (m_videoFormatConvertor != null)
            {
                DDM m_tempVideoFormatConvertor = m_videoFormatConvertor;//暂存当前对象的引用
                m_videoFormatConvertor = null;

                try
                {
                    m_tempVideoFormatConvertor.XB = null;
                    WNC.I(m_tempVideoFormatConvertor);
                }
                catch (Exception ex)
                {
                    OUK.I(ex);
                }
            }
        }

        /// <summary>
        /// 生成输出文件路径
        /// </summary>
        private string BuildOutputPath(string folder, string filename, string pathExt)
        {
            string newName = Path.GetFileNameWithoutExtension(filename);

            // The size text is added only when both dimensions are positive; automatic size, with
            // a zero side, adds nothing.
            if (m_convertSetting.EncodeParams.VideoWidth > 0 && m_convertSetting.EncodeParams.VideoHeight > 0)
            {
                newName = newName + string.Format(RYH.I(676), m_convertSetting.EncodeParams.VideoWidth, m_convertSetting.EncodeParams.VideoHeight);
            }
            // An extension without a leading dot gets the RYH.I(693) string first. One that starts
            // with a dot, or is empty or null, is appended unchanged. For example, "clip.avi" at
            // 320 by 240 with "mp4" becomes clip, the formatted size text, that string and mp4,
            // and Path.Combine then joins the result to the folder.
            if (!string.IsNullOrEmpty(pathExt) && pathExt.Length > 0 && pathExt[0] != '.') newName += RYH.I(693) + pathExt;
            else newName += pathExt;
            return Path.Combine(folder, newName);
        }

        /// <summary>
        /// Rejects parameters the engine cannot use. A container FOURCC and at least one encoder
        /// are required. Video needs a nonzero frame rate and bitrate, and audio needs a nonzero
        /// sample rate, bitrate and channel count. For example, an audio-only set with FrameRate 0
        /// still passes.
        /// </summary>
        private bool ValidateEncodeParams(OIH encodeParams)
        {
            if (encodeParams.FileFourCC == 0) return false;
            if (encodeParams.VideoEncoder == 0 && encodeParams.AudioEncoder == 0) return false;
            if (encodeParams.VideoEncoder != 0)
            {
                if (encodeParams.FrameRate == 0 || encodeParams.VideoBitrate == 0) return false;
            }
            if (encodeParams.AudioEncoder != 0)
            {
                if (encodeParams.SampleRate == 0 || encodeParams.AudioBitrate == 0 || encodeParams.Channel == 0) return false;
            }
            return true;
        }
        /// <summary>
        /// Returns the width and height of the first loaded input. It returns Size.Empty when there
        /// is no engine, no input, or no video description on that input.
        /// </summary>
        private Size GetSourceSize(DDM videoFormatConvertor)
        {
            if (videoFormatConvertor != null)
            {
                if (videoFormatConvertor.WB.BB > 0)
                {
                    HDM input = videoFormatConvertor.WB.get_CB(0);
                    GMM v = input.DB;
                    if (v != null)
                    {

                        return new Size(v.Width, v.Height);
                    }
                }
            }
            return Size.Empty;
        }
        /// <summary>
        /// Copies the encoder parameters onto the engine's output description, first the container
        /// and video settings, then the audio settings.
        /// </summary>
        private void ApplyEncodeParams(NDM ds, OIH encParams)
        {
            ds.I = encParams.FileFourCC;
            ds.Z = false;
            // ds.BB is true exactly when no video encoder is set, and the video block below is
            // skipped in that case.
            ds.BB = encParams.VideoEncoder == 0;
            if (encParams.VideoEncoder != 0)
            {
                ODM video = ds.DB;
                {
                    video.FourCC = encParams.VideoEncoder;
                    video.FrameRate = encParams.FrameRate;
                    video.Compression = 50d;
                    video.BitsDepth = 12;
                    video.Bitrate = encParams.VideoBitrate;
                    // With automatic size, the source dimensions are used, and they are 0 by 0
                    // when GetSourceSize finds none.
                    if (encParams.I)
                    {
                        Size size = GetSourceSize(m_videoFormatConvertor);

                        video.Width = size.Width;
                        video.Height = size.Height;

                    }
                    else
                    {
                        video.Width = encParams.VideoWidth;
                        video.Height = encParams.VideoHeight;
                    }
                    video.InterpolationMode = encParams.Interpolation;
                    video.ZoomMode = encParams.ResizeStyle;
                    video.Norm = encParams.TVNorm;
                    video.MpegFormat = encParams.MPEGFormat;
                    video.UseVBR = encParams.VideoVBR;
                    // The ceiling for variable bitrate is twice the target; for example, 230400
                    // gives 460800.
                    video.MaxBitrate = encParams.VideoBitrate * 2;
                    video.Aspect = TNM.NoTouchAspect;
                    video.FieldEnc = false;
                }
            }

            // ds.CB mirrors ds.BB for audio, while the audio values below are copied in every
            // case.
            ds.CB = encParams.AudioEncoder == 0;

            {
                PDM audio = ds.EB;
                {
                    audio.FourCC = encParams.AudioEncoder;
                    audio.SampleRate = encParams.SampleRate;
                    audio.Bitrate = encParams.AudioBitrate;
                    audio.Channels = encParams.Channel;
                    audio.UseVBR = encParams.AudioVBR;
                    audio.MaxBitrate = encParams.AudioBitrate * 2;
                    audio.BitsPerSample = 16;
                }
            }
        }

        /// <summary>
        /// Creates the engine, wires the Sink, sets the output, loads every input and finally
        /// applies the encoder parameters.
        /// </summary>
        private void SetupConvertor()
        {
            m_videoFormatConvertor = ADM.I();
            m_videoFormatConvertor.XB = new Sink(this);
            if (m_fileInfo != null)
            {
                m_videoFormatConvertor.AC = new IWJ((CYJ)null, m_fileInfo);
                m_videoFormatConvertor.SB = m_outputPath;
            }
            else
            {
                FileInfo localFile = new FileInfo(m_outputPath);
                // Without a target object, the output folder is created here if it is missing, so
                // the engine can write to m_outputPath.
                if (!localFile.Directory.Exists) localFile.Directory.Create();
                m_videoFormatConvertor.SB = m_outputPath;
            }
            double startposition = 0.0;
            if (m_inputFileInfos != null)
            {
                foreach (var _fileInfo in m_inputFileInfos)//将files的文件信息加载到视频格式转换器里。
                {
                    TXJ dvd = _fileInfo as TXJ;
                    string discRoot = String.Empty;
                    string dvdPath;
                    HDM input;
                    // TXJ inputs with a non-empty Z path, FB false and IB true are opened directly
                    // by that path. Every other input is opened through an IYJ wrapper with the JB
                    // root, or with an empty root for non-TXJ inputs.
                    if (dvd != null && !string.IsNullOrEmpty(dvdPath = ((CYJ)dvd).Z) && !((CYJ)dvd).FB && ((XXJ)dvd).IB)
                        input = m_videoFormatConvertor.WB.I(dvdPath, (MNM)11, startposition);
                    else
                    {
                        if (dvd != null) discRoot = ((ZXJ)dvd).JB;
                        input = m_videoFormatConvertor.WB.I(discRoot, new IYJ(discRoot, _fileInfo), (MNM)11, startposition);
                    }
                    // With several inputs, each one starts where the previous ones end. For
                    // example, inputs with CB 10 and 20 start at 0 and 10. A single input stays at
                    // 0.
                    if (m_inputFileInfos.Count > 1)
                        startposition += input.CB; //若是选择多个视频文件，按此方式
                }
            }

            // Parameters go on only after every input is loaded, because automatic size reads the
            // first input through GetSourceSize.
            NDM donwstream = m_videoFormatConvertor.TB;
            ApplyEncodeParams(donwstream, m_convertSetting.EncodeParams);
        }

        /// <summary>
        /// 判断转换引擎是否仍然存活
        /// </summary>
        /// <returns></returns>
        private bool IsConvertorAlive()
        {
            // Returns false when the engine does not implement IComObjectAlive or the call throws
            // a COMException. RunConversion treats that as a dead engine.
            bool falg = false;
            try
            {
                IComObjectAlive objAlive = m_videoFormatConvertor as IComObjectAlive;
                if (objAlive != null)
                {
                    falg = objAlive.IsAlive() == 0;//0 means live
                }
            }
            catch (COMException ex)
            {
                OUK.I(ex);

            }
            return falg;
        }

        /// <summary>
        /// 检查磁盘剩余空间
        /// </summary>
        private void CheckDiskSpace()
        {
            if (m_videoFormatConvertor != null)
            {
                // Any exception from the drive lookup or the comparison is swallowed and leaves
                // the result unchanged.
                try
                {
                    DriveInfo driver = new DriveInfo(Path.GetPathRoot(m_outputPath));

                    // Fails the task when free bytes on the output drive are below TB.AB or below
                    // 1048576. For example, 500000 free bytes fails even when TB.AB is smaller.
                    if (driver.AvailableFreeSpace < m_videoFormatConvertor.TB.AB)
                    {
                        m_DiskSpaceNotEnough = PYH.BB;
                        YF();

                    }
                    else if (driver.AvailableFreeSpace < 1048576)
                    {
                        m_DiskSpaceNotEnough = PYH.BB;
                        YF();

                    }

                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// 视频转换主体部分
        /// </summary>
        /// <returns></returns>
        private bool RunConversion()
        {
            // The event is created before the engine starts, so a completion that SetResult
            // signals early is kept until WaitOne.
            m_workDone = new AutoResetEvent(false);

            // A return of 0 from CC starts the wait; any other value fails the task at once.
            int RES = ((KDM)m_videoFormatConvertor).CC();

            if (RES == 0)
            {
                bool counter;
                do
                {
                    if (m_workDone == null)
                        break;
                    // Waits in 10-second slices. A timeout ends the loop only when the engine also
                    // fails the liveness check, so a silent but alive engine keeps the loop
                    // waiting for a signal.
                    counter = m_workDone.WaitOne(10000, false);
                    if (!counter && !IsConvertorAlive())
                    {
                        YF();
                        m_workDone.Set();
                        counter = true;
                    }
                } while (!counter);
            }
            else
            {
                YF();
            }

            // Closes the event and clears the field, so later SetResult or AB calls find null and
            // skip it.
            AutoResetEvent workDone = m_workDone;
            if (workDone != null)
            {
                workDone.Close();
                m_workDone = null;
            }
            // When QB is set, the sink is detached and the engine's GC is called instead of a full
            // release. Otherwise the engine is released, and a successful run is checked for disk
            // space again, which can still turn the result false.
            if (QB)
            {
                m_videoFormatConvertor.XB = null;
                int Res = ((KDM)m_videoFormatConvertor).GC();
            }
            else
            {
                ReleaseConvertor();
                if (base.UF) CheckDiskSpace();
            }
            return base.UF;
        }

        /// <summary>
        /// 执行转换，失败或取消时删除输出文件。
        /// </summary>
        private bool Convert()
        {
            bool result = false;
            m_conversiontDone = false;
            CE(RYH.I(696), TNK.Info);
            if (ValidateEncodeParams(m_convertSetting.EncodeParams))
            {
                try
                {
                    CE(RYH.I(733), TNK.Info);
                    // Any engine left from an earlier run is released before a new one is set up.
                    ReleaseConvertor();
                    SetupConvertor();
                    CE(RYH.I(760), TNK.Info);
                    CheckDiskSpace();
                    CE(RYH.I(789), TNK.Info);
                    result = RunConversion();
                    m_conversiontDone = result;
                    // On failure, or when QB is set, the output path is passed to YSK.I with 3.
                    // Errors there are ignored so they cannot replace the result.
                    if (!result || QB)
                    {
                        try
                        {
                            if (!string.IsNullOrEmpty(m_outputPath))
                                YSK.I(m_outputPath, 3);
                        }
                        catch
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception in setup or in the run fails the task and is traced with the
                    // output path instead of reaching the caller; result stays false.
                    YF();
                    Trace.TraceError(string.Format(RYH.I(818), m_outputPath) + ex.Message);
                    Trace.Write(ex.StackTrace);
                }
            }
            else
            {
                // Invalid parameters fail the task without creating an engine.
                YF();
            }
            return result;
        }

        protected override bool I(object argument)
        {
            // The start time is recorded here because ao measures elapsed time from it.
            m_startTime = DateTime.Now;

            return Convert();
        }
        /// <summary>
        /// 根据当前速度计算，预估剩余时间。
        /// </summary>
        /// <returns></returns>
        public TimeSpan ao()
        {
            // Extrapolates from the average rate so far. For example, Progress 25 after 60 seconds
            // gives 75 / (25 / 60) = 180 seconds. TimeSpan.MaxValue is returned before any
            // progress.
            if (Progress > 0)
            {
                DateTime endTime = default(DateTime);
                if (m_startTime < DateTime.Now)
                {
                    endTime = DateTime.Now;
                    TimeSpan executedTime = endTime.Subtract(m_startTime);
                    double seconds = executedTime.TotalSeconds;

                    return TimeSpan.FromSeconds((100 - Progress) / (Progress / seconds));
                }
            }

            return TimeSpan.MaxValue;
        }

        protected override void LB(CKK e)
        {
            base.LB(e);

            // Only a Completed status leads to the post-success steps; other statuses just get the
            // base handling.
            if (((ONK)e).HB == RMK.Completed)
            {
                OnConvertSucceeded();
            }
        }

        private void OnConvertSucceeded()
        {
            // delete the original file.
            if (!m_convertSetting.Merge)
            {
                // Originals are handled only for unmerged output and only when deletion is
                // requested.
                if (m_convertSetting.DeleteOriginalFile)
                {
                    foreach (ZYJ fileInfo in m_inputFileInfos)
                    {
                        // Each input gets up to three attempts. A success, or an input that is not
                        // an AYJ, breaks out at once. After a failure, the error goes to OUK.Z and
                        // QE(3000) runs before the next attempt.
                        for (int i = 3; i > 0; --i)
                        {
                            try
                            {
                                AYJ localFile = fileInfo as AYJ;
                                if (localFile != null)
                                    localFile.LB();
                                break;
                            }
                            catch (Exception ex)
                            {
                                OUK.Z(RYH.I(861), ex);
                            }

                            QE(3000);
                        }
                    }
                }
            }

            // Runs whether or not Merge is set, after any handling of the originals.
            if (m_convertSetting.OpenFolderOnComplete)
                YSK.I(m_outputPath);
        }
        /// <summary>
        /// 视频格式转换失败时调用
        /// </summary>
        public void YF()
        {
            // Only clears the result flag. It neither signals m_workDone nor stops the engine, so
            // RunConversion sets the event itself after calling it.
            base.UF = false;
        }
        /// <summary>
        /// 视频格式转换结束时调用
        /// </summary>
        private void SetResult(bool flag)
        {
            // Stores the outcome before waking the wait, so RunConversion reads the final flag
            // once WaitOne returns.
            base.UF = flag;

            AutoResetEvent workDone = m_workDone;
            if (workDone != null) workDone.Set();
        }

        /// <summary>
        /// 返回输出路径
        /// </summary>
        public string OutputPath
        {
            get { return m_outputPath; }
        }

        public PYH diskSpaceNotEnough
        {
            get { return m_DiskSpaceNotEnough; }
        }
        /// <summary>
        /// Receives engine status callbacks for one OYH and turns them into progress reports or a
        /// final result.
        /// </summary>
        private class Sink : LDM
        {
            private OYH parent;
            public Sink(OYH output)
            {
                parent = output;
            }

            #region LDM members

            int LDM.Z(QLM status, int param1, int param2)
            {
                int result = 0;
                switch (status)
                {
                    case QLM.QEX_BGMix_Process:
                    case QLM.Progress:
                        // Progress is scaled to a percentage with integer arithmetic; for example,
                        // 30 of 120 gives 25.
                        ZLK args = new ZLK(param1 * 100 / param2, GZH.I);
                        ((TLK)parent).LC(args);
                        // When args.I is set after LC has handled the event, 1 is returned to the
                        // engine instead of 0.
                        if (args.I) result = 1;
                        break;
                    // Disk-full and error interrupts fail the task and completion succeeds, and
                    // each ends the wait through SetResult. Other statuses return 0 and change
                    // nothing.
                    case QLM.Interrupt_Disk_Space_Not_Enough:
                        parent.SetResult(false);
                        break;
                    case QLM.Process_Interrupt_Device_Space_Is_full:
                    case QLM.Process_Interrupt_System_Error:
                        parent.SetResult(false);
                        break;
                    case QLM.Process_Completed:
                        parent.SetResult(true);
                        break;
                }
                return result;
            }
            #endregion
        }
    }
}
