// Replacement for the outside WUL.Ctrls.GControl skinned control: a plain WinForms control with the WUL members the tree uses.
//
// Design note (read by the other WUL helpers): every G control is a real WinForms control.
// GControl derives from System.Windows.Forms.ScrollableControl (a Control; AutoScroll is off unless a
// scrolling control turns it on), so GScrollableControl/GPanel/list views scroll with WinForms' own
// scrolling. GUserControl derives from GControl (not UserControl), because the callers cast items of
// GControls to GControl and GUserControl alike; it keeps AutoScaleMode/AutoScaleDimensions as stored
// values. GHostForm derives from Form. Every control and form exposes GControls (GControlCollection):
// a view over Controls holding only the GControl children, in the order they were added. WUL docks
// children in add order (first added docks first, later added paints on top), so GControls.Add puts
// the child at Controls index 0 (WinForms docks from the last index); GControls[0] is the first added.
// GControl.Parent is re-declared as IGControlContainer (anything with GControls; a GControl or a
// GHostForm); setting it adds through the new parent's GControls. Painting: OnPaint(PaintEventArgs)
// fills BackColor, then calls the virtual OnPaint(SkinPaintEventArgs) and OnAfterPaintControls(...);
// skin names (BackgroundSkin, SkinName) are stored only, no image is ever loaded. OnLoad(EventArgs)
// raises Load once when the control is first created; OnLanguageChanged(EventArgs) (which calls OnLoadLanguage)
// runs just before it (the program loads its language before it creates any control). ToolTip is a
// plain string shown by one shared ToolTip.
// SafeInvoke/SafeBeginInvoke run a delegate on the UI thread (see SafeInvoker). GControl also
// implements ISupportInitialize (BeginInit/EndInit suspend/resume layout; override if needed), has
// BorderColor (a plain frame unless Empty/transparent), a Layout event typed GLayoutEventHandler and
// a GetToolTip event (GControlToolTipHandler) raised before the tool tip shows.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WUL.Forms;

namespace WUL.Ctrls
{
    public class GControl : ScrollableControl, IGControl, IGControlContainer, ISupportInitialize
    {
        static readonly ToolTip sharedToolTip = CreateToolTip();

        GControlCollection gcontrols;
        bool loaded, loading;
        string toolTip;
        Color borderColor = Color.Empty;

        public GControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            base.BackColor = Color.Transparent;
        }

        /// <summary>The G children, in the order they were added.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GControlCollection GControls
        {
            get { return gcontrols ?? (gcontrols = new GControlCollection(this)); }
        }

        /// <summary>The container this control sits in; setting it adds the control to its GControls.</summary>
        [Browsable(false)]
        public new IGControlContainer Parent
        {
            get { return base.Parent as IGControlContainer; }
            set
            {
                if (value == null) { base.Parent = null; return; }
                if (base.Parent == value as Control) return;
                value.GControls.Add(this);
            }
        }

        /// <summary>Name of the background skin image; skins are not shipped, so it is only kept.</summary>
        [DefaultValue(null)]
        public string BackgroundSkin { get; set; }

        /// <summary>Colour of a plain 1-pixel frame; Empty or transparent draws none.</summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; Invalidate(); }
        }

        /// <summary>True when the frame is drawn.</summary>
        protected virtual bool ShowBorder
        {
            get { return borderColor.A > 0; }
        }

        /// <summary>Handle of the top-level window holding this control (Zero before it has one).</summary>
        [Browsable(false)]
        public IntPtr ContainerHandle
        {
            get
            {
                Control top = TopLevelControl ?? this;
                return top.IsHandleCreated ? top.Handle : IntPtr.Zero;
            }
        }

        [DefaultValue(null)]
        public string ToolTip
        {
            get { return toolTip; }
            set
            {
                toolTip = value;
                sharedToolTip.SetToolTip(this, value);
            }
        }

        static ToolTip CreateToolTip()
        {
            ToolTip tip = new ToolTip();
            tip.Popup += (sender, e) =>
            {
                GControl control = e.AssociatedControl as GControl;
                if (control == null) return;
                GControlToolTipEventArgs args = new GControlToolTipEventArgs();
                control.OnGetToolTip(args);
                if (args.Cancel || string.IsNullOrEmpty(control.toolTip)) e.Cancel = true;
            };
            return tip;
        }

        /// <summary>Raised before the tool tip shows; the handler may cancel it.</summary>
        public event GControlToolTipHandler GetToolTip;

        protected virtual void OnGetToolTip(GControlToolTipEventArgs e)
        {
            GetToolTip?.Invoke(this, e);
        }

        /// <summary>Raised after the control laid out its children.</summary>
        public new event GLayoutEventHandler Layout;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            Layout?.Invoke(this, new GLayoutEventArgs());
        }

        public event EventHandler Load;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            EnsureLoaded();
        }

        /// <summary>
        /// Load comes before the first paint, as on Windows; Mono may paint a control before it
        /// creates it, or while its Load handler lays it out. Such a paint waits for Load to end.
        /// </summary>
        void EnsureLoaded()
        {
            if (!loaded)
            {
                loaded = loading = true;
                try
                {
                    OnLanguageChanged(EventArgs.Empty);
                    OnLoad(EventArgs.Empty);
                }
                finally
                {
                    loading = false;
                }
                Invalidate(true);
            }
        }

        /// <summary>Raised once, when the control is first created.</summary>
        protected virtual void OnLoad(EventArgs e)
        {
            Load?.Invoke(this, e);
        }

        /// <summary>Runs before OnLoad; calls OnLoadLanguage.</summary>
        protected virtual void OnLanguageChanged(EventArgs args)
        {
            OnLoadLanguage(args);
        }

        /// <summary>Set the texts of the current language.</summary>
        protected virtual void OnLoadLanguage(EventArgs e)
        {
        }

        /// <summary>
        /// The mouse is let go after a left-button release even when a click handler threw, as
        /// on Windows; Mono would keep it captured by this control.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_LBUTTONUP = 0x0202;
            try
            {
                base.WndProc(ref m);
            }
            finally
            {
                if (m.Msg == WM_LBUTTONUP && Capture)
                    Capture = false;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            EnsureLoaded();
            if (loading) return;
            base.OnPaint(e);
            var args = new SkinPaintEventArgs(e.Graphics, e.ClipRectangle);
            OnPaint(args);
            OnAfterPaintControls(args);
            if (ShowBorder)
            {
                using (Pen pen = new Pen(borderColor.IsEmpty ? Color.Gray : borderColor))
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        /// <summary>Plain painting of the control (its background is already drawn).</summary>
        protected virtual void OnPaint(SkinPaintEventArgs e)
        {
        }

        /// <summary>Runs after the control and its content are painted.</summary>
        protected virtual void OnAfterPaintControls(SkinPaintEventArgs e)
        {
        }

        /// <summary>Runs <paramref name="method"/> on the UI thread and waits for it.</summary>
        public object SafeInvoke(MethodInvoker method)
        {
            return SafeInvoker.Invoke(this, method, null);
        }

        /// <summary>Queues <paramref name="method"/> to run on the UI thread.</summary>
        public void SafeBeginInvoke(Delegate method, params object[] args)
        {
            SafeInvoker.BeginInvoke(this, method, args);
        }

        public void SafeBeginInvoke(MethodInvoker method)
        {
            SafeInvoker.BeginInvoke(this, method, null);
        }

        public virtual void BeginInit()
        {
            SuspendLayout();
        }

        public virtual void EndInit()
        {
            ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && toolTip != null)
                sharedToolTip.SetToolTip(this, null);
            base.Dispose(disposing);
        }
    }
}
