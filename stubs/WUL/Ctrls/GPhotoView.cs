// Replacement for the outside WUL.Ctrls.GPhotoView (a G list view of thumbnail tiles), its tile GPhotoItem and the GPhotoSizeMode enum.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WUL.Forms;

namespace WUL.Ctrls
{
    /// <summary>How a tile draws its thumbnail in the icon area.</summary>
    public enum GPhotoSizeMode
    {
        /// <summary>At its own size, centred (clipped).</summary>
        FixedSize = 0,
        /// <summary>Stretched over the whole icon area.</summary>
        StretchImage = 1,
        /// <summary>Scaled to fit, keeping its shape.</summary>
        Zoom = 2,
        /// <summary>Shrunk to fit when larger, otherwise at its own size; centred.</summary>
        ZoomFit = 3,
    }

    /// <summary>
    /// A list view of tiles (View is LargeIcon by default): items are placed left to right
    /// inside Padding, IconSpacing apart, wrapping at the right edge. Thumbnails are built
    /// lazily: a tile asks for its thumbnail the first time it paints, and the requests are run
    /// one at a time on the UI thread (ClearThumbQueue drops the pending ones).
    /// </summary>
    public class GPhotoView : GCustomListView
    {
        readonly Queue<GPhotoItem> thumbQueue = new Queue<GPhotoItem>();
        readonly Timer thumbTimer = new Timer();
        Size iconSpacing = new Size(10, 10);
        Size thumbSize = new Size(120, 120);

        public GPhotoView()
        {
            View = View.LargeIcon;
            CanClickRemoveSelection = true;
            SizeMode = GPhotoSizeMode.Zoom;
            thumbTimer.Interval = 10;
            thumbTimer.Tick += ThumbTimerTick;
        }

        /// <summary>Gap between tiles.</summary>
        public Size IconSpacing
        {
            get { return iconSpacing; }
            set { iconSpacing = value; LayoutItems(); }
        }

        /// <summary>Size thumbnails are built at.</summary>
        public Size ThumbSize
        {
            get { return thumbSize; }
            set { thumbSize = value; Invalidate(true); }
        }

        /// <summary>WUL's preset thumbnail size (Custom: ThumbSize); kept only.</summary>
        [DefaultValue(ThumbnailSize.Large)]
        public ThumbnailSize ThumbnailSize { get; set; }

        public GPhotoSizeMode SizeMode { get; set; }

        /// <summary>Tiles show no caption under the icon.</summary>
        public bool HideLabels { get; set; }

        /// <summary>Frame colour of each icon (Empty: none).</summary>
        public Color OutlineColor { get; set; }

        /// <summary>The cover is drawn even when there is a thumbnail (kept only).</summary>
        public bool AlwaysShowCover { get; set; }

        /// <summary>A click on empty space clears the selection.</summary>
        [DefaultValue(true)]
        public bool CanClickRemoveSelection { get; set; }

        protected override void ArrangeItems(Rectangle area)
        {
            if (View != View.LargeIcon)
            {
                base.ArrangeItems(area);
                return;
            }
            int x = area.X, y = area.Y, rowHeight = 0;
            foreach (GCustomListItem item in itemList)
            {
                if (!item.Visible) continue;
                int w = item.Width + item.Margin.Horizontal, h = item.Height + item.Margin.Vertical;
                if (x > area.X && x + w > area.X + area.Width)
                {
                    x = area.X;
                    y += rowHeight + iconSpacing.Height;
                    rowHeight = 0;
                }
                item.Location = new Point(x + item.Margin.Left, y + item.Margin.Top);
                x += w + iconSpacing.Width;
                rowHeight = Math.Max(rowHeight, h);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (CanFocus) Focus();
            if (CanClickRemoveSelection && GetItemAt(e.Location) == null) ClearSelected();
        }

        internal void QueueThumb(GPhotoItem item)
        {
            if (IsDisposed) return;
            thumbQueue.Enqueue(item);
            thumbTimer.Enabled = true;
        }

        /// <summary>Drops the thumbnails not built yet.</summary>
        public void ClearThumbQueue()
        {
            foreach (GPhotoItem item in thumbQueue) item.ThumbRequested = false;
            thumbQueue.Clear();
            thumbTimer.Enabled = false;
        }

        void ThumbTimerTick(object sender, EventArgs e)
        {
            while (thumbQueue.Count > 0)
            {
                GPhotoItem item = thumbQueue.Dequeue();
                if (item.IsDisposed || item.Owner != this) continue;
                item.RunBuildThumbnail();
                return;
            }
            thumbTimer.Enabled = false;
        }

        protected override void OnItemRemoved(GCustomListItem item)
        {
            base.OnItemRemoved(item);
            GPhotoItem photo = item as GPhotoItem;
            if (photo != null) photo.ThumbRequested = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                thumbQueue.Clear();
                thumbTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A tile of a GPhotoView: paints the thumbnail built from FileName (or a plain cover when
    /// there is none; CoverSkin names an image that is not shipped), a frame, and Text under it
    /// unless the view hides labels. Subclasses override BuildThumbnail to make the file first.
    /// </summary>
    public class GPhotoItem : GCustomListViewItem
    {
        Image thumb;

        /// <summary>Image file the thumbnail is built from.</summary>
        [DefaultValue(null)]
        public string FileName { get; set; }

        /// <summary>Skin drawn while there is no thumbnail (not shipped: a plain cover is drawn).</summary>
        [DefaultValue(null)]
        public string CoverSkin { get; set; }

        internal bool ThumbRequested { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        internal void RunBuildThumbnail()
        {
            try
            {
                BuildThumbnail();
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("GPhotoItem BuildThumbnail: " + ex.Message);
            }
        }

        /// <summary>Loads FileName as the thumbnail, scaled down to the view's ThumbSize.</summary>
        protected virtual void BuildThumbnail()
        {
            if (string.IsNullOrEmpty(FileName) || !File.Exists(FileName)) return;
            Image image;
            using (FileStream fs = File.OpenRead(FileName))
            using (Image source = Image.FromStream(fs))
            {
                GPhotoView view = Owner as GPhotoView;
                Size max = view != null ? view.ThumbSize : source.Size;
                double scale = Math.Min(1.0, Math.Min((double)max.Width / source.Width, (double)max.Height / source.Height));
                image = new Bitmap(source, Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)));
            }
            if (thumb != null) thumb.Dispose();
            thumb = image;
            Invalidate();
        }

        protected override void OnPaint(SkinPaintEventArgs e)
        {
            base.OnPaint(e);
            if (View != View.LargeIcon) return;
            GPhotoView view = Owner as GPhotoView;
            if (!ThumbRequested && view != null)
            {
                ThumbRequested = true;
                view.QueueThumb(this);
            }
            bool label = view != null && !view.HideLabels && !string.IsNullOrEmpty(Text);
            int labelHeight = label ? Font.Height + 4 : 0;
            Rectangle icon = new Rectangle(0, 0, Width, Math.Max(0, Height - labelHeight));
            OnPaintIconImage(e, icon, new Padding(2));
            Color outline = view != null ? view.OutlineColor : Color.Empty;
            DrawIconBorder(e, icon, 1, outline);
            if (label)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, icon.Bottom, Width, labelHeight), ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
            }
        }

        /// <summary>Draws the thumbnail (or the plain cover) inside <paramref name="iconRect"/> less <paramref name="iconPadding"/>.</summary>
        protected virtual void OnPaintIconImage(SkinPaintEventArgs e, Rectangle iconRect, Padding iconPadding)
        {
            Rectangle r = Rectangle.FromLTRB(iconRect.Left + iconPadding.Left, iconRect.Top + iconPadding.Top,
                iconRect.Right - iconPadding.Right, iconRect.Bottom - iconPadding.Bottom);
            if (r.Width <= 0 || r.Height <= 0) return;
            if (thumb == null)
            {
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(238, 238, 238)))
                    e.Graphics.FillRectangle(brush, r);
                return;
            }
            GPhotoView view = Owner as GPhotoView;
            GPhotoSizeMode mode = view != null ? view.SizeMode : GPhotoSizeMode.Zoom;
            Size s = thumb.Size;
            double scale = 1;
            if (mode == GPhotoSizeMode.StretchImage)
            {
                e.Graphics.DrawImage(thumb, r);
                return;
            }
            if (mode == GPhotoSizeMode.Zoom || (mode == GPhotoSizeMode.ZoomFit && (s.Width > r.Width || s.Height > r.Height)))
                scale = Math.Min((double)r.Width / s.Width, (double)r.Height / s.Height);
            int w = (int)(s.Width * scale), h = (int)(s.Height * scale);
            Rectangle dest = new Rectangle(r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
            var clip = e.Graphics.Clip;
            e.Graphics.SetClip(r);
            e.Graphics.DrawImage(thumb, dest);
            e.Graphics.Clip = clip;
        }

        /// <summary>Frames the icon with <paramref name="iconBorder"/> pixels of <paramref name="clrBorder"/> (none when empty).</summary>
        protected virtual void DrawIconBorder(SkinPaintEventArgs e, Rectangle rect, int iconBorder, Color clrBorder)
        {
            if (iconBorder <= 0 || clrBorder.A == 0) return;
            using (Pen pen = new Pen(clrBorder, iconBorder))
            {
                pen.Alignment = System.Drawing.Drawing2D.PenAlignment.Inset;
                e.Graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && thumb != null)
            {
                thumb.Dispose();
                thumb = null;
            }
            base.Dispose(disposing);
        }
    }
}
