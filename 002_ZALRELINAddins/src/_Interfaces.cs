/*
 * Declares the COM-visible contract between a host application and its add-ins: dual interfaces
 * with fixed GUIDs, plus the event args, delegates and enums they use. IAddinClient.Start receives
 * the IAddinHost. The client then hands back its main form, main control and message filter
 * through getters, while controls, containers and the top-level container exchange painting,
 * focus, caret, IME, tooltip and drag-and-drop calls. Host events reach add-ins through the sink
 * interface IAddingHostEventHandlers. The ComEventInterface attribute names
 * AddingHostEventEventProvider as the adapter that turns sink calls into the LanguageChanged
 * event.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ZALRELIN.Addins {

    /// <summary>
    /// ComEventInterface pairs this source interface with the sink IAddingHostEventHandlers and the
    /// provider class. When a managed handler is added to LanguageChanged on a COM object of this
    /// type, the runtime creates the provider, which advises the sink on that object's connection
    /// point.
    /// </summary>
    [ComVisible(true)]
    [Guid("0F8637EC-67B2-4530-AD2C-7798DDE6DF13")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComEventInterface(typeof(IAddingHostEventHandlers), typeof(AddingHostEventEventProvider))]
    [Obfuscation]
    public interface IAddingHostEvents {
        [Obfuscation]
        event EventHandler LanguageChanged;
    }

    /// <summary>
    /// The provider looks up the connection point by this interface's GUID, so a different GUID
    /// here means the provider finds no connection point and the event is never raised.
    /// </summary>
    [ComVisible(true)]
    [Guid("84085C02-FC40-4663-A762-F718D3AB3FEB")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddingHostEventHandlers {
        /// <summary>
        /// Dispatch id 1 is the id through which the event source calls this method, so the source
        /// must use the same id.
        /// </summary>
        [DispId(1)]
        [Obfuscation]
        void OnLanguageChanged(object sender, EventArgs e);
    }

    /// <summary>
    /// Client-side events, inherited by IAddinClient so the host can watch for exit,
    /// quit-permission and page changes.
    /// </summary>
    [ComVisible(true)]
    [Guid("99E056F4-B327-4B77-A80D-F0911A7DBE28")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddingClientEvents {
        event EventHandler ApplicationExit;
        event EventHandler AllowQuitChanged;
        event EventHandler PageChanged;
    }

    /// <summary>
    /// Events a hosted control raises on state changes. Invalidated uses
    /// AddinInvalidateEventHandler so the dirty rectangle is passed directly rather than inside
    /// EventArgs.
    /// </summary>
    [ComVisible(true)]
    [Guid("128D8D4F-25E8-4F1F-81D8-73FB080557E3")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinControlEvents {
        event EventHandler VisibleChanged;
        event EventHandler EnabledChanged;
        event EventHandler ForeColorChanged;
        event EventHandler BackColorChanged;
        event EventHandler FontChanged;
        event EventHandler BoundsChanged;
        event EventHandler ClientSizeChanged;
        event EventHandler GotFocus;
        event EventHandler LostFocus;
        event EventHandler HandleCreated;
        event EventHandler HandleDestroyed;
        event AddinInvalidateEventHandler Invalidated;
    }

    /// <summary>
    /// A window handle through IWin32Window plus lifetime; IsDisposed lets a caller test the object
    /// before touching its Handle.
    /// </summary>
    [ComVisible(true)]
    [Guid("39778197-4061-47AB-856C-570D3B924AAF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinWindow : IWin32Window, IDisposable {
        bool IsDisposed { get; }
    }

    /// <summary>
    /// Language setting that is both readable and writable, shared by host and client through
    /// inheritance.
    /// </summary>
    [ComVisible(true)]
    [Guid("0017EFB9-8BC8-4AD1-8A07-2A138844D86E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinLocalization {
        string ActiveLanguage { get; set; }
    }

    /// <summary>
    /// Read-only identity strings shared by the host and client interfaces.
    /// </summary>
    [ComVisible(true)]
    [Guid("C4B8B3BF-5304-4A39-AE39-22EE3B3E6B4E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinObject {
        string Id { get; }
        string Name { get; }
        string Description { get; }
        string Version { get; }
        string MainModulePath { get; }
    }

    /// <summary>
    /// The host's surface: identity, language and the LanguageChanged event, the main form, an
    /// IServiceContainer for shared services, and process and path information. PID is an int here
    /// and a string in IAddinProductionCustomize; they are separate members.
    /// </summary>
    [ComVisible(true)]
    [Guid("3FEBBE55-F032-4CFD-9474-8747BF605E7D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinHost : IAddinObject, IAddinLocalization, IAddingHostEvents {
        IAddinForm MainForm { get; }
        IServiceContainer Provider { get; }
        int PID { get; }

        bool Exit();
        string StartupPath { get; }
        string ExecutablePath { get; }
        string UserAppDataPath { get; }
    }

    /// <summary>
    /// Lets one add-in ask for another to be run by id, with exitCurrent passed along with the
    /// request.
    /// </summary>
    [ComVisible(true)]
    [Guid("E7805DB9-89DB-4140-875B-12923141F0B7")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinClientCaller {
        bool RunAddin(string addinId, bool exitCurrent);
    }

    [ComVisible(true)]
    [Guid("A3ECA2E5-5365-48C1-BEF2-4E5580740F4C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinClientLog {
        string GetLogFiles(string folder);
    }

    /// <summary>
    /// Page state a client exposes; AllowQuit is read-only, while PageTitle can also be set.
    /// </summary>
    [ComVisible(true)]
    [Guid("29E9D116-8498-452A-B720-C5333EABA707")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinClientPageControl {
        bool AllowQuit { get; }
        string PageTitle { get; set; }
    }

    /// <summary>
    /// Product customization values read by add-ins. GetString looks a value up by item name, and
    /// the other members are fixed properties, two of them typed by the CustomizeType and
    /// CBSJumpType enums declared below.
    /// </summary>
    [ComVisible(true)]
    [Guid("5EC466B5-BEA2-490F-9825-BFCA0BCE7FAF")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinProductionCustomize {
        string GetString(string itemName);
        string PID { get; }
        string OrderPage { get; }
        string InstallJumpPage { get; }
        string UninstallJumpPage { get; }
        string RegisterJumpPage { get; }
        string UpdateJumpPage { get; }
        string HomePage { get; }
        string ProductPage { get; }
        string SupportPage { get; }
        string ContactPage { get; }
        string HelpOnlinePage { get; }
        CustomizeType CustomizeType { get; }
        CBSJumpType CBSJumpType { get; }
        string AID { get; }
        bool EnabelAD { get; }
        bool EnableUpdate { get; }
        bool TipsEnable { get; }
        bool EnableProductSuit { get; }
        string Language { get; }
        /// <summary>
        /// Opens a URL, passing a hide flag along with it.
        /// </summary>
        void OpenUrl(string url, bool hide);
    }

    [ComVisible(true)]
    [Guid("7903345B-5124-409F-AE37-4265ACA8044D")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinProductionFormsRelay {
        /// <summary>
        /// formType picks one of the AddinProductionFormsType values; funId and args are passed
        /// through with it.
        /// </summary>
        DialogResult ShowDialog(IWin32Window owner, AddinProductionFormsType formType, string funId, string[] args);
    }

    /// <summary>
    /// Mirrors much of the WinForms Control surface as a COM interface, so a control can be driven
    /// through this interface alone. Its change notifications come from IAddinControlEvents.
    /// </summary>
    [ComVisible(true)]
    [Guid("B889331A-1F96-4C8F-8E31-B542F8B97411")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinControl : IAddinWindow, IAddinControlEvents {
        string Text { get; set; }
        bool Created { get; }
        bool Visible { get; set; }
        bool Enabled { get; set; }
        bool Capture { get; set; }
        bool AllowDrop { get; set; }
        bool IsHandleCreated { get; }
        bool CanFocus { get; }
        bool Focused { get; }
        Color ForeColor { get; set; }
        Color BackColor { get; set; }
        Font Font { get; set; }
        Rectangle Bounds { get; set; }
        Rectangle ClientRectangle { get; }

        void Show();
        void Hide();
        void Invalidate(Rectangle rect);
        void Update();
        bool Focus();

        /// <summary>
        /// The bounds are passed by ref so the callee can adjust a proposed rectangle in place
        /// before it is applied.
        /// </summary>
        void ApplyBoundsConstrains(ref Rectangle newBounds);
        void SetBounds(int x, int y, int width, int height, BoundsSpecified specified);
        Point PointToScreen(Point pt);
        Point PointToClient(Point pt);
        /// <summary>
        /// Coordinate conversions between screen, parent, client and window space, each taking and
        /// returning a single Point.
        /// </summary>
        Point PointToParent(Point pt);
        Point ParentToClient(Point pt);
        Point ClientToWindow(Point pt);
        Point WindowToClient(Point pt);
        /// <summary>
        /// Windows messages travel as raw hwnd, msg, WParam and LParam values instead of a Message
        /// struct; PreProcessMessage returns its result through the ref LResult.
        /// </summary>
        IntPtr Perform(IntPtr hwnd, int msg, IntPtr WParam, IntPtr LParam);
        bool PreProcessMessage(IntPtr hwnd, int msg, IntPtr WParam, IntPtr LParam, ref IntPtr LResult);
        /// <summary>
        /// Paints onto a device context supplied by the caller, limited to clipRectangle.
        /// </summary>
        void PaintControl(IntPtr hdc, Rectangle clipRectangle);
        void Select(bool directed, bool forward);
        void Scale(SizeF includedFactor, SizeF excludedFactor);
    }

    /// <summary>
    /// The form's window state uses IFormWindowState, declared below, instead of the WinForms
    /// FormWindowState type.
    /// </summary>
    [ComVisible(true)]
    [Guid("CDFE7519-35A2-4101-BF07-765BAE3B49F6")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinForm : IAddinControl {
        IFormWindowState WindowState { get; set; }

        void Close();
        void Activate();
        DialogResult ShowDialog(IWin32Window owner);
    }

    /// <summary>
    /// The add-in's main control. AssignParent links it to its IAddinTopContainer, and the Notify
    /// methods forward the parent's state changes. The closing call lets the control veto a close
    /// by setting cancel through ref.
    /// </summary>
    [ComVisible(true)]
    [Guid("939AA2F8-BCC9-49E2-B88A-06981DA0BB4C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinContainerControl : IAddinControl {
        void AssignParent(IAddinTopContainer container);
        void OnFormClosing(CloseReason CloseReason, ref bool cancel);
        void OnFormClosed(CloseReason CloseReason);
        void NotifyParentChanged(EventArgs e);
        void NotifyParentHandleCreated(EventArgs e);
        void NotifyParentHandleDestroyed(EventArgs e);
        void NotifyParentVisibleChanged(EventArgs e);
        void NotifyParentEnabledChanged(EventArgs e);
        void NotifyParentForeColorChanged(EventArgs e);
        void NotifyParentBackColorChanged(EventArgs e);
        void NotifyParentFontChanged(EventArgs e);
        void NotifyParentCursorChanged(EventArgs e);
        void NotifyParentClientSizeChanged(EventArgs e);
        void NotifyParentLocationChanged(EventArgs e);
        void NotifyGotFocus(EventArgs e);
        void NotifyLostFocus(EventArgs e);
        /// <summary>
        /// isInputKey is passed by ref so the control can mark the key as one it handles as input.
        /// </summary>
        void NotifyPreviewKeyDown(Keys keyData, ref bool isInputKey);
    }

    /// <summary>
    /// The client's contract: Start receives the host, a client id and one argument string. The
    /// getters expose the main form, the main control and a message filter.
    /// </summary>
    [ComVisible(true)]
    [Guid("C5A1450F-6988-4C00-B1A7-147CFBC0A305")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinClient : IAddinObject, IAddinLocalization, IAddingClientEvents {
        bool Start(IAddinHost host, string clientId, string args);
        bool Exit();
        IAddinMessageFilter GetMessageFilter();
        IAddinForm GetMainForm();
        IAddinContainerControl GetMainControl();
    }

    /// <summary>
    /// Registers a WinForms IMessageFilter with the implementer.
    /// </summary>
    [ComVisible(true)]
    [Guid("63E02198-ECBD-41F3-9D25-4E2B7F3AEC19")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinMessageRelay {
        void AddMessageFilter(IMessageFilter filter);
    }

    /// <summary>
    /// Receives tooltip notifications from controls, each call naming the control involved.
    /// </summary>
    [ComVisible(true)]
    [Guid("25FC6723-4C44-4631-BA02-2575FA9A758B")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinToolTipContainer {
        void OnControlCloseToolTip(IAddinControl sender);

        void OnToolTipChanged(IAddinControl sender);
        void OnControlMouseEnter(IAddinControl enterControl);
        void OnControlMouseLeave(IAddinControl leaveControl);
    }

    /// <summary>
    /// GetToolTip takes the cursor position, may adjust tipBounds and cursorRect through ref, and
    /// returns the text through out, with a bool result.
    /// </summary>
    [ComVisible(true)]
    [Guid("91C8A71C-CD98-476B-A419-FBBFF94F233E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinToolTipControl {
        bool HasToolTip { get; }
        void InvokeToolTipShown(EventArgs e);
        void InvokeToolTipClosed(EventArgs e);
        bool GetToolTip(Point cursorPos, ref Rectangle tipBounds, ref Rectangle cursorRect, out string tipText);
    }

    /// <summary>
    /// GetDC and ReleaseDC form a pair: each device context obtained from GetDC goes back through
    /// ReleaseDC.
    /// </summary>
    [ComVisible(true)]
    [Guid("36A0629C-5C75-4E3D-9821-4B0BB2ABC9E0")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinDeviceContext {
        IntPtr GetDC();
        void ReleaseDC(IntPtr dc);
    }

    /// <summary>
    /// Caret operations on the container: create from a bitmap handle and size, show or hide, and
    /// set or read the position.
    /// </summary>
    [ComVisible(true)]
    [Guid("5BD00C99-DEC7-4E45-BF16-3ABFA5CEFEF4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinCaretHostControl {
        bool CreateCaret(IntPtr hbmp, Size caretSize);
        bool ShowCaret(bool fShow);
        bool SetCaretPos(Point pt);
        Point GetCaretPos();
    }

    /// <summary>
    /// Input method control for the container: set up the context, set the mode and the open state,
    /// read the mode back and expose the raw HIMC handle.
    /// </summary>
    [ComVisible(true)]
    [Guid("F68A8319-C580-47B7-8F14-9632C1016971")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinImeContext {
        void InitImeContext();

        void SetImeStatus(ImeMode imeMode);

        void SetOpenStatus(bool open);

        ImeMode GetImeMode();


        IntPtr HIMC { get; }
    }

    /// <summary>
    /// The surface that hosts add-in controls. It combines component, control, thread-marshalling,
    /// device context, caret and IME contracts with scaling, cue settings, lookups for the
    /// underlying WinForms Control and Form, modal cancel and scrolling.
    /// </summary>
    [ComVisible(true)]
    [Guid("DC6331C4-F42A-4F79-B682-FECF3BFFBD2C")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinTopContainer : IComponent, IDisposable, IAddinControl, ISynchronizeInvoke, IAddinDeviceContext,
                                          IAddinCaretHostControl, IAddinImeContext {

        SizeF CurrentAutoScaleDimensions { get; }

        SizeF AutoScaleDimensions { set; get; }

        AutoScaleMode AutoScaleMode { set; get; }

        bool IsTransparencyForm { get; }

        bool ShowFocusCues { get; }

        bool ShowKeyboardCues { get; }

        Control FindControl();

        Form FindForm();

        void SendCancelModal();

        /// <summary>
        /// ScrollWindow takes the offset, its rectangles and an update region handle together with
        /// AddinScrollWindowFlags.
        /// </summary>
        void ScrollWindow(Point offset, Rectangle scrollRect, Rectangle clipRect, Rectangle updateRect, IntPtr hrgnUpdate, AddinScrollWindowFlags flags);
    }

    /// <summary>
    /// The three drag methods take AddinDragEventArgs by ref so the target can set Effect and the
    /// caller sees the change.
    /// </summary>
    [ComVisible(true)]
    [Guid("F9AE806F-29D2-4AA2-86AA-39890F9B123E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinDropTarget {

        void OnDragDrop(ref AddinDragEventArgs e);

        void OnDragEnter(ref AddinDragEventArgs e);

        void OnDragLeave(EventArgs e);

        void OnDragOver(ref AddinDragEventArgs e);
    }

    [ComVisible(true)]
    [Guid("F3182E75-2099-49A0-BBE8-F6E5D15D816E")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinMessageFilter {
        bool PreFilterMessage(IntPtr hWnd, int msg, IntPtr WParam, IntPtr LParam, IntPtr result);
    }

    /// <summary>
    /// A separate interface, so a client can report its RunMode through this extra contract beside
    /// IAddinClient.
    /// </summary>
    [ComVisible(true)]
    [Guid("8D925B34-774C-48C2-95CC-89820EA450AE")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Obfuscation]
    public interface IAddinClient2 {
        AddinRunMode RunMode { get; }
    }

    /// <summary>
    /// Carries drag state across the boundary. Every field except effect is readonly, so Effect is
    /// the only value a drop target can change.
    /// </summary>
    [Serializable]
    [ComVisible(true)]
    [Obfuscation]
    public class AddinDragEventArgs : EventArgs {
        readonly DragDropEffects allowedEffect;
        readonly IDataObject data;
        DragDropEffects effect;
        readonly int keyState;
        readonly int x;
        readonly int y;

        public AddinDragEventArgs(IDataObject data, int keyState, int x, int y, DragDropEffects allowedEffect, DragDropEffects effect) {
            this.data = data;
            this.keyState = keyState;
            this.x = x;
            this.y = y;
            this.allowedEffect = allowedEffect;
            this.effect = effect;
        }

        /// <summary>
        /// Builds a new DragEventArgs from the current values; setting Effect on the returned
        /// object does not change this instance.
        /// </summary>
        public DragEventArgs ToDragEventArgs() {
            return new DragEventArgs(data, keyState, x, y, allowedEffect, effect);
        }

        public DragDropEffects AllowedEffect {
            get {
                return this.allowedEffect;
            }
        }

        public IDataObject Data {
            get {
                return this.data;
            }
        }

        public DragDropEffects Effect {
            get {
                return this.effect;
            }
            set {
                this.effect = value;
            }
        }

        public int KeyState {
            get {
                return this.keyState;
            }
        }

        public int X {
            get {
                return this.x;
            }
        }

        public int Y {
            get {
                return this.y;
            }
        }
    }

    [Obfuscation]
    public delegate void AddinDragEventHandler(object sender, AddinDragEventArgs e);

    /// <summary>
    /// The invalidated area travels as a Rectangle instead of inside an EventArgs.
    /// </summary>
    [Obfuscation]
    public delegate void AddinInvalidateEventHandler(object sender, Rectangle invalidRect);

    /// <summary>
    /// Values 0 to 4 select which form IAddinProductionFormsRelay.ShowDialog opens.
    /// </summary>
    [Obfuscation]
    public enum AddinProductionFormsType {
        AboutForm,
        SettingsForm,
        UpdateForm,
        FeedBackForm,
        TrialForm
    }

    /// <summary>
    /// The values equal the Win32 ScrollWindowEx SW_ flags and combine with OR, for example
    /// ScrollChildren | Invalidate = 3.
    /// </summary>
    [Obfuscation]
    public enum AddinScrollWindowFlags {
        None = 0,
        ScrollChildren = 1,
        Invalidate = 2,
        Erase = 4,
        SmoothScroll = 16
    }

    /// <summary>
    /// Normal=0, Minimized=1 and Maximized=2, the same numbers as WinForms FormWindowState, so a
    /// cast maps one type onto the other.
    /// </summary>
    [ComVisible(true)]
    [Obfuscation]
    public enum IFormWindowState {
        Normal,
        Minimized,
        Maximized
    }

    /// <summary>
    /// Auto=0, Embed=1, Modal=2 and Process=3. External has the value 3 as well, so a switch cannot
    /// have separate cases for Process and External.
    /// </summary>
    public enum AddinRunMode {
        Auto,
        Embed,
        Modal,
        Process,
        // The spelling of add-ins that run as a program of their own.
        External = Process
    }

    /// <summary>
    /// None is 0, the default value of an unset field.
    /// </summary>
    public enum CustomizeType {
        None,
        Normal,
        DR
    }

    /// <summary>
    /// Disable is 0, the default value of an unset field.
    /// </summary>
    public enum CBSJumpType {
        Disable,
        Jump,
        Hide
    }
}
