// Replacement for the outside WUL.Ctrls.GImage skinned picture: shows an Image or a file (ImageLocation), plays animated GIFs frame by frame.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A picture. Image wins over the file named by ImageLocation; SkinName names a skin image,
    /// which is not shipped, so a picture with only a skin stays blank. While Animated the frames
    /// advance by the GIF's delays (looping) and FrameChanged is raised on each; with no picture a
    /// blank run of <see cref="BlankFrameCount"/> frames plays instead, so callers that wait for
    /// frames still move on. Rewind puts the animation back to frame 0 when it stops.
    /// </summary>
    public class GImage : GControl
    {
        /// <summary>Frames of the blank animation played when there is no picture.</summary>
        public const int BlankFrameCount = 20;
        const int BlankFrameDelay = 50;
        const int DefaultFrameDelay = 100;
        const int FrameDelayTag = 0x5100;

        Image image;
        Image fileImage;
        string imageLocation;
        PictureBoxSizeMode sizeMode = PictureBoxSizeMode.Normal;
        bool animated;
        bool rewind = true;
        int frame;
        int[] frameDelays;
        Timer timer;

        public event EventHandler FrameChanged;

        public GImage()
        {
            TabStop = false;
        }

        /// <summary>Name of the skin image; not shipped, so only kept.</summary>
        [DefaultValue(null)]
        public string SkinName { get; set; }

        [DefaultValue(null)]
        public Image Image
        {
            get { return image; }
            set
            {
                if (image == value) return;
                image = value;
                OnPictureChanged();
            }
        }

        /// <summary>Path of a picture file, loaded at once; a missing or bad file shows ErrorImage.</summary>
        [DefaultValue(null)]
        public string ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                if (fileImage != null && fileImage != ErrorImage)
                    fileImage.Dispose();
                fileImage = LoadFile(value);
                OnPictureChanged();
            }
        }

        [DefaultValue(null)]
        public Image InitialImage { get; set; }

        [DefaultValue(null)]
        public Image ErrorImage { get; set; }

        [DefaultValue(PictureBoxSizeMode.Normal)]
        public PictureBoxSizeMode SizeMode
        {
            get { return sizeMode; }
            set
            {
                sizeMode = value;
                if (value == PictureBoxSizeMode.AutoSize)
                    AdjustSize();
                Invalidate();
            }
        }

        [DefaultValue(false)]
        public bool Animated
        {
            get { return animated; }
            set
            {
                if (animated == value) return;
                animated = value;
                if (value)
                    StartTimer();
                else
                {
                    StopTimer();
                    if (rewind) AnimateFrame = 0;
                }
            }
        }

        [DefaultValue(true)]
        public bool Rewind
        {
            get { return rewind; }
            set { rewind = value; }
        }

        /// <summary>Number of frames: the picture's, or the blank run's when there is none.</summary>
        [Browsable(false)]
        public int AnimateFrameCount
        {
            get
            {
                Image current = CurrentImage;
                return current == null ? BlankFrameCount : Delays(current).Length;
            }
        }

        /// <summary>The frame shown; setting it to another frame raises FrameChanged.</summary>
        [Browsable(false), DefaultValue(0)]
        public int AnimateFrame
        {
            get { return frame; }
            set
            {
                int v = Math.Max(0, Math.Min(AnimateFrameCount - 1, value));
                if (v == frame) return;
                frame = v;
                SelectFrame();
                Invalidate();
                OnFrameChanged(EventArgs.Empty);
            }
        }

        /// <summary>Sizes the control to its picture (plus padding); without a picture nothing changes.</summary>
        public void AdjustSize()
        {
            Image current = CurrentImage;
            if (current == null || Dock != DockStyle.None) return;
            Size = new Size(current.Width + Padding.Horizontal, current.Height + Padding.Vertical);
        }

        Image CurrentImage
        {
            get { return image ?? fileImage; }
        }

        Image LoadFile(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            try
            {
                if (!File.Exists(path)) return ErrorImage;
                // Read into memory so the file is not locked; the stream stays with the image for GIF frames.
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            }
            catch (Exception)
            {
                return ErrorImage;
            }
        }

        void OnPictureChanged()
        {
            frameDelays = null;
            frame = 0;
            SelectFrame();
            if (sizeMode == PictureBoxSizeMode.AutoSize)
                AdjustSize();
            if (animated)
                StartTimer();
            Invalidate();
        }

        int[] Delays(Image current)
        {
            if (frameDelays != null) return frameDelays;
            int count = 1;
            try
            {
                if (Array.IndexOf(current.FrameDimensionsList, FrameDimension.Time.Guid) >= 0)
                    count = Math.Max(1, current.GetFrameCount(FrameDimension.Time));
            }
            catch (Exception)
            {
                count = 1;
            }
            int[] delays = new int[count];
            byte[] raw = null;
            try
            {
                if (Array.IndexOf(current.PropertyIdList, FrameDelayTag) >= 0)
                    raw = current.GetPropertyItem(FrameDelayTag).Value;
            }
            catch (Exception)
            {
                raw = null;
            }
            for (int i = 0; i < count; i++)
            {
                int delay = raw != null && raw.Length >= (i + 1) * 4 ? BitConverter.ToInt32(raw, i * 4) * 10 : DefaultFrameDelay;
                delays[i] = delay < 20 ? DefaultFrameDelay : delay;
            }
            return frameDelays = delays;
        }

        void SelectFrame()
        {
            Image current = CurrentImage;
            if (current == null || Delays(current).Length <= 1) return;
            try
            {
                current.SelectActiveFrame(FrameDimension.Time, Math.Min(frame, frameDelays.Length - 1));
            }
            catch (Exception)
            {
            }
        }

        int CurrentDelay
        {
            get
            {
                Image current = CurrentImage;
                if (current == null) return BlankFrameDelay;
                int[] delays = Delays(current);
                return delays[Math.Min(frame, delays.Length - 1)];
            }
        }

        void StartTimer()
        {
            if (IsDisposed) return;
            if (timer == null)
            {
                timer = new Timer();
                timer.Tick += OnTimerTick;
            }
            timer.Interval = CurrentDelay;
            timer.Start();
        }

        void StopTimer()
        {
            if (timer != null) timer.Stop();
        }

        void OnTimerTick(object sender, EventArgs e)
        {
            if (!animated || IsDisposed)
            {
                StopTimer();
                return;
            }
            int count = AnimateFrameCount;
            if (count <= 1) return;
            AnimateFrame = frame + 1 >= count ? 0 : frame + 1;
            if (timer != null && animated) timer.Interval = CurrentDelay;
        }

        protected virtual void OnFrameChanged(EventArgs e)
        {
            EventHandler handler = FrameChanged;
            if (handler != null) handler(this, e);
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            Image current = CurrentImage;
            if (current == null) return;
            Padding p = Padding;
            Rectangle area = new Rectangle(p.Left, p.Top, Width - p.Horizontal, Height - p.Vertical);
            if (area.Width <= 0 || area.Height <= 0) return;
            Rectangle dest;
            switch (sizeMode)
            {
                case PictureBoxSizeMode.StretchImage:
                    dest = area;
                    break;
                case PictureBoxSizeMode.CenterImage:
                    dest = new Rectangle(area.X + (area.Width - current.Width) / 2, area.Y + (area.Height - current.Height) / 2,
                        current.Width, current.Height);
                    break;
                case PictureBoxSizeMode.Zoom:
                    float scale = Math.Min((float)area.Width / current.Width, (float)area.Height / current.Height);
                    int w = (int)(current.Width * scale), h = (int)(current.Height * scale);
                    dest = new Rectangle(area.X + (area.Width - w) / 2, area.Y + (area.Height - h) / 2, w, h);
                    break;
                default:
                    dest = new Rectangle(area.X, area.Y, current.Width, current.Height);
                    break;
            }
            try
            {
                e.Graphics.DrawImage(current, dest);
            }
            catch (Exception)
            {
                // A picture disposed by its owner draws nothing.
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (timer != null)
                {
                    timer.Stop();
                    timer.Dispose();
                    timer = null;
                }
                if (fileImage != null && fileImage != ErrorImage)
                    fileImage.Dispose();
                fileImage = null;
            }
            base.Dispose(disposing);
        }
    }
}
