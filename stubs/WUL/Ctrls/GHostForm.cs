// Replacement for the outside WUL.Ctrls.GHostForm skinned window: a plain WinForms Form that hosts G controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// A top-level window of G controls. Skin settings are kept only; the window keeps its plain
    /// frame. OnLanguageChanged runs when the form is loaded (the program loads its language first).
    /// </summary>
    public class GHostForm : WUL.Forms.SkinForm, IGControlContainer
    {
        GControlCollection gcontrols;

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GControlCollection GControls
        {
            get { return gcontrols ?? (gcontrols = new GControlCollection(this)); }
        }

        protected override void OnLoad(EventArgs e)
        {
            OnLanguageChanged(EventArgs.Empty);
            base.OnLoad(e);
        }

        /// <summary>Runs at load; calls OnLoadLanguage.</summary>
        protected virtual void OnLanguageChanged(EventArgs args)
        {
            OnLoadLanguage(args);
        }

        /// <summary>Set the texts of the current language.</summary>
        protected virtual void OnLoadLanguage(EventArgs e)
        {
        }

        /// <summary>The program's icon (the one of its executable), or the system's application icon.</summary>
        protected Icon GetAppIcon()
        {
            try
            {
                Icon icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
                if (icon != null) return icon;
            }
            catch (Exception)
            {
            }
            return SystemIcons.Application;
        }

        public object SafeInvoke(Delegate method, params object[] args)
        {
            return SafeInvoker.Invoke(this, method, args);
        }

        public void SafeBeginInvoke(MethodInvoker method)
        {
            SafeInvoker.BeginInvoke(this, method, null);
        }
    }
}
