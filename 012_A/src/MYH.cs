/*
 * Holds the encoder settings for one conversion: container and codec FOURCC values, the video
 * size, rate and bitrate, the audio format, and three extra strings. The AB factories build
 * ready-made sets for video or audio output, with a video bitrate that scales with the frame area
 * and a quality factor. Z writes every setting as an XML attribute. AB(XmlElement) reads them back
 * through the private constructor using the same RYH keys, so a round trip restores each value.
 * Clone lets LYH give every settings object its own copy.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Xml;
using ZALRELIN.Configuration;
using ZALRELIN.Device;

namespace A
{
    /// <summary>
    /// Provides the settings used in File converting.
    /// </summary>
    public sealed class MYH : OIH, ICloneable
    {
        /// <summary>
        /// FOURCC of the file container.
        /// </summary>
        public uint FileFourCC
        {
            get { return m_fileFourCC; }
            set { m_fileFourCC = value; }
        }

        /// <summary>
        /// File extension
        /// </summary>
        public string FormatExt
        {
            get { return m_formatExt; }
            set { m_formatExt = value; }
        }

        #region Audio properties
        /// <summary>
        /// Audio sample rate.
        /// </summary>
        public int SampleRate
        {
            get { return m_sampleRate; }
            set { m_sampleRate = value; }
        }
        #endregion

        #region Video properties

        /// <summary>
        /// Gets or sets the video resize style of output media stream.
        /// </summary>
        public PIH ResizeStyle
        {
            get { return m_resizeStyle; }
            set { m_resizeStyle = value; }
        }

        /// <summary>
        /// Gets or sets the video filter settings of output media stream.
        /// </summary>
        public SIH Interpolation
        {
            get { return m_interpolation; }
            set { m_interpolation = value; }
        }

        /// <summary>
        /// 输出视频宽度
        /// </summary>
        public int VideoWidth
        {
            get { return m_videoWidth; }
            set { m_videoWidth = value; }
        }

        /// <summary>
        /// 输出视频高度
        /// </summary>
        public int VideoHeight
        {
            get { return m_videoHeight; }
            set { m_videoHeight = value; }
        }

        /// <summary>
        /// 音频码率
        /// </summary>
        public int AudioBitrate
        {
            get { return m_audioBitrate; }
            set { m_audioBitrate = value; }
        }

        /// <summary>
        /// 通道
        /// </summary>
        public int Channel
        {
            get { return m_channel; }
            set { m_channel = value; }
        }

        /// <summary>
        /// 视频帧率
        /// </summary>
        public double FrameRate
        {
            get { return m_frameRate; }
            set { m_frameRate = value; }
        }

        /// <summary>
        /// 视频码率
        /// </summary>
        public int VideoBitrate
        {
            get { return m_videoBitrate; }
            set { m_videoBitrate = value; }
        }

        /// <summary>
        /// The FOURCC to use for the audio codec
        /// </summary>
        /// <remarks>If it is equal to 0 then there is no audio stream</remarks>
        public uint AudioEncoder
        {
            get { return m_audioEncoder; }
            set { m_audioEncoder = value; }
        }

        /// <summary>
        /// The FOURCC to use for the video codec
        /// </summary>
        /// <remarks>If it is equal to 0 then there is no video stream</remarks>
        public uint VideoEncoder
        {
            get { return m_videoEncoder; }
            set { m_videoEncoder = value; }
        }

        /// <summary>
        /// The TVnorm to be used for standard VCDs
        /// </summary>
        public QIH TVNorm
        {
            get { return m_TVNorm; }
            set { m_TVNorm = value; }
        }

        /// <summary>
        /// MPEG in application-dependant
        /// </summary>
        public RIH MPEGFormat
        {
            get { return m_MPEGFormat; }
            set { m_MPEGFormat = value; }
        }

        /// <summary>
        /// Whether the video stream uses a variable bitrate.
        /// </summary>
        public bool VideoVBR
        {
            get { return m_videoVBR; }
            set { m_videoVBR = value; }
        }

        /// <summary>
        /// Whether the audio stream uses a variable bitrate.
        /// </summary>
        public bool AudioVBR
        {
            get { return m_audioVBR; }
            set { m_audioVBR = value; }
        }

        /// <summary>
        /// Marks automatic output size. It reads true only when a video encoder is set and
        /// VideoWidth or VideoHeight is 0. For example, an encoder set with a 640 by 0 size gives
        /// true, and ApplyEncodeParams in OYH then uses the source size instead. Setting it true
        /// zeroes both dimensions. Setting it false changes nothing, so it is cleared by assigning
        /// a nonzero width and height.
        /// </summary>
        public bool I
        {
            get { return VideoEncoder != 0 && (VideoWidth == 0 || VideoHeight == 0); }
            set
            {
                if (value == true)
                {
                    VideoWidth = 0;
                    VideoHeight = 0;
                }
            }
        }
        #endregion

        #region Important field
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint m_fileFourCC;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string m_formatExt;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_sampleRate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private PIH m_resizeStyle;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private SIH m_interpolation;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_videoWidth;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_videoHeight;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_audioBitrate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_channel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double m_frameRate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_videoBitrate;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint m_audioEncoder;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private uint m_videoEncoder;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private QIH m_TVNorm;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RIH m_MPEGFormat;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_videoVBR;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool m_audioVBR;
        #endregion

        /// <summary>
        /// Extra string settings kept outside the property set; they start null and are written by
        /// Z and read back by the XML constructor like the properties.
        /// </summary>
        public string PNWExt = null;
        public string SmallVideoExt = null;
        public string SmallVideoTemplateID = null;
        #region Ctor
        /// <summary>
        /// Leaves every number, FOURCC and enum at zero and the strings null. ValidateEncodeParams
        /// in OYH rejects such an instance until FileFourCC and at least one encoder are set.
        /// </summary>
        public MYH()
        {
        }

        /// <summary>
        /// Setup a new EncodeParams with provided XML data.
        /// </summary>
        /// <param name="node">XML Element containing serialized data.</param>
        private MYH(XmlElement node)
        {

            // Each attribute must be present. GetAttribute returns an empty string for a missing
            // one, and int.Parse, double.Parse and bool.Parse throw on that, so a node lacking any
            // numeric or boolean key fails here. FOURCC values are read with LNM.I, where Z writes
            // them with LNM.Z.
            this.FileFourCC = LNM.I(node.GetAttribute(RYH.I(246)));
            this.SampleRate = int.Parse(node.GetAttribute(RYH.I(267)));
            // Resize style, interpolation, TV norm and MPEG format are stored as integers and cast
            // back here, matching the (int) casts in Z.
            this.ResizeStyle = (PIH)int.Parse(node.GetAttribute(RYH.I(288)));
            this.Interpolation = (SIH)int.Parse(node.GetAttribute(RYH.I(311)));
            this.VideoWidth = int.Parse(node.GetAttribute(RYH.I(338)));
            this.VideoHeight = int.Parse(node.GetAttribute(RYH.I(359)));
            this.AudioBitrate = int.Parse(node.GetAttribute(RYH.I(382)));
            this.Channel = int.Parse(node.GetAttribute(RYH.I(407)));

            // Parsed with the current culture, matching the plain FrameRate.ToString used by Z.
            this.FrameRate = double.Parse(node.GetAttribute(RYH.I(422)));
            this.VideoBitrate = int.Parse(node.GetAttribute(RYH.I(441)));

            this.AudioEncoder = LNM.I(node.GetAttribute(RYH.I(466)));
            this.VideoEncoder = LNM.I(node.GetAttribute(RYH.I(491)));
            this.TVNorm = (QIH)int.Parse(node.GetAttribute(RYH.I(516)));
            this.MPEGFormat = (RIH)int.Parse(node.GetAttribute(RYH.I(535)));
            this.VideoVBR = bool.Parse(node.GetAttribute(RYH.I(558)));
            this.AudioVBR = bool.Parse(node.GetAttribute(RYH.I(575)));
            this.FormatExt = node.GetAttribute(RYH.I(592));

            // These three are plain strings, so a missing attribute yields an empty string here
            // instead of an exception.
            this.PNWExt = node.GetAttribute(RYH.I(611));
            this.SmallVideoExt = node.GetAttribute(RYH.I(632));
            this.SmallVideoTemplateID = node.GetAttribute(RYH.I(653));
        }

        /// <summary>
        /// Creates the encoder parameters for the given output media type.
        /// </summary>
        /// <param name="size">视频分辨率</param>
        public static MYH AB(Size size, MediaType mediaType, UFE device)
        {
            // Video output builds a full video-plus-audio parameter set whose video bitrate grows
            // with the frame area and the quality factor chosen below.
            if (mediaType == MediaType.eVideoOut)
            {
                string filext = LRC.Z.Z.I;
                var Result = new MYH();
                // The container and video codec FOURCC values come from RYH strings converted by
                // LNM.I. A nonzero VideoEncoder is what gives the output a video stream.
                Result.FileFourCC = LNM.I(RYH.I(203));
                Result.VideoEncoder = LNM.I(RYH.I(212));
                #region 设置视频码率
                int standard_video_bitrate;
                double boost = 1; //提升码率的系数
                int stardard_bits_per_pixel = 12;
                // High raises the bitrate by half and Low halves it; any other quality keeps the
                // factor at 1.
                switch (LRC.Z.Z.I)
                {
                    case VideoQuality.High:
                        boost = 1.5;
                        break;
                    case VideoQuality.Low:
                        boost = .5;
                        break;
                }
                // A 0 by 0 size falls back to width 240 and height 320. A size with only one zero
                // side passes through, and MYH.I then reports the zero dimension as automatic
                // size.
                if (size.IsEmpty)
                {
                    size = new Size(240, 320);
                }
                // The bitrate is width × height × 1.5 × 24 × boost / 12, with a floor of 90000.
                // For example, 240 by 320 at boost 1 gives 76800 × 1.5 × 24 / 12 = 230400, and at
                // High it gives 345600. A 100 by 100 frame gives 30000, so the floor of 90000
                // applies.
                double video_bitrate =
                    Math.Max(9e4, size.Height * size.Width * 1.5 * 24 *
                        boost / stardard_bits_per_pixel);
                standard_video_bitrate = (int)video_bitrate;
                Result.VideoBitrate = standard_video_bitrate;
                #endregion
                Result.ResizeStyle = PIH.Stretch;
                Result.FrameRate = 24d;
                // Orders the dimensions so the output is landscape. For example, a 240 wide by 320
                // high size becomes VideoWidth 320 and VideoHeight 240.
                if (size.Height > size.Width)
                {
                    Result.VideoWidth = size.Height;
                    Result.VideoHeight = size.Width;
                }
                else
                {
                    Result.VideoWidth = size.Width;
                    Result.VideoHeight = size.Height;
                }
                // The audio track uses the same values as the audio-only factory: 44100 Hz, 2
                // channels and 128000 bit/s.
                Result.AudioEncoder = LNM.I(RYH.I(221));
                Result.SampleRate = 44100;
                Result.Channel = 2;
                Result.AudioBitrate = 128000;
                Result.FormatExt = filext;
                return Result;
            }
            // Audio output delegates to the audio-only factory.
            if (mediaType == MediaType.eAudioOut)
            {
                return AB(device);
            }
            // Any other media type gets an empty set with FileFourCC 0, which ValidateEncodeParams
            // rejects.
            return new MYH();
        }

        /// <summary>
        /// Creates the encoder parameters for audio output.
        /// </summary>
        public static MYH AB(UFE device)
        {
            // Builds audio-only parameters. VideoEncoder stays 0, so there is no video stream and
            // MYH.I reads false.
            var Result = new MYH();
            string filext = LRC.Z.Z.Z;
            // The same RYH string supplies both the container FOURCC and the audio codec FOURCC.
            Result.FileFourCC = LNM.I(RYH.I(237));
            Result.SampleRate = 44100;
            Result.Channel = 2;
            Result.AudioBitrate = 128000;
            Result.AudioEncoder = LNM.I(RYH.I(237));
            Result.FormatExt = filext;
            return Result;
        }

        /// <summary>
        /// Public entry for XML reading, used by LYH. All parsing and its failure cases live in the
        /// private constructor.
        /// </summary>
        public static MYH AB(XmlElement node)
        {
            MYH Result = new MYH(node);
            return Result;
        }

        /// <summary>
        /// Serialize convert settings to XML
        /// </summary>
        public void Z(XmlElement node)
        {
            // Writes the same RYH keys that the XML constructor reads, in the same order, so Z
            // followed by AB(XmlElement) restores every property and the three string fields.
            node.SetAttribute(RYH.I(246), LNM.Z(FileFourCC));
            node.SetAttribute(RYH.I(267), SampleRate.ToString());
            // The enum-like settings are written as integers for the int.Parse casts on reading.
            node.SetAttribute(RYH.I(288), ((int)ResizeStyle).ToString());
            node.SetAttribute(RYH.I(311), ((int)Interpolation).ToString());
            node.SetAttribute(RYH.I(338), VideoWidth.ToString());
            node.SetAttribute(RYH.I(359), VideoHeight.ToString());
            node.SetAttribute(RYH.I(382), AudioBitrate.ToString());
            node.SetAttribute(RYH.I(407), Channel.ToString());
            // Formatted with the current culture, matching double.Parse on reading.
            node.SetAttribute(RYH.I(422), FrameRate.ToString());
            node.SetAttribute(RYH.I(441), VideoBitrate.ToString());
            node.SetAttribute(RYH.I(466), LNM.Z(AudioEncoder));
            node.SetAttribute(RYH.I(491), LNM.Z(VideoEncoder));
            node.SetAttribute(RYH.I(516), ((int)TVNorm).ToString());
            node.SetAttribute(RYH.I(535), ((int)MPEGFormat).ToString());
            node.SetAttribute(RYH.I(558), VideoVBR.ToString());
            node.SetAttribute(RYH.I(575), AudioVBR.ToString());
            node.SetAttribute(RYH.I(592), FormatExt);

            node.SetAttribute(RYH.I(611), PNWExt);
            node.SetAttribute(RYH.I(632), SmallVideoExt);
            node.SetAttribute(RYH.I(653), SmallVideoTemplateID);
        }
        #endregion
        #region ICloneable

        /// <summary>
        /// Create clone of this instance
        /// </summary>
        /// <returns>
        /// Returns clone of this instance.
        /// </returns>
        public object Clone()
        {
            // MemberwiseClone copies every field. The setters replace whole fields, so later
            // changes to the copy leave the original untouched. LYH's copy constructor relies on
            // this and casts the result back to MYH.
            return MemberwiseClone();
        }
        #endregion
    }
}
