// Replacement for the outside WUL SafeInvoke/SafeBeginInvoke helpers of GControl and GHostForm: run a delegate on the UI thread.
using System;
using System.Windows.Forms;

namespace WUL.Ctrls
{
    /// <summary>
    /// Runs delegates on the thread that owns a control. When the control has no handle yet, the
    /// first open form with a handle is used; with none, the delegate runs on the calling thread.
    /// A disposed target drops the call.
    /// </summary>
    static class SafeInvoker
    {
        static Control Target(Control control)
        {
            if (control.IsHandleCreated) return control;
            foreach (Form f in Application.OpenForms)
                if (f.IsHandleCreated && !f.IsDisposed) return f;
            return null;
        }

        static object Run(Delegate method, object[] args)
        {
            MethodInvoker mi = method as MethodInvoker;
            if (mi != null) { mi(); return null; }
            try { return method.DynamicInvoke(args); }
            catch (System.Reflection.TargetInvocationException ex) when (ex.InnerException != null)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public static object Invoke(Control control, Delegate method, object[] args)
        {
            if (method == null || control.IsDisposed || control.Disposing) return null;
            Control target = Target(control);
            try
            {
                if (target == null || !target.InvokeRequired)
                    return Run(method, args);
                return target.Invoke(method, args);
            }
            catch (ObjectDisposedException) { return null; }
            catch (InvalidOperationException) when (target != null && (target.IsDisposed || !target.IsHandleCreated)) { return null; }
        }

        public static void BeginInvoke(Control control, Delegate method, object[] args)
        {
            if (method == null || control.IsDisposed || control.Disposing) return;
            Control target = Target(control);
            try
            {
                if (target == null)
                    Run(method, args);
                else
                    target.BeginInvoke(method, args);
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) when (target != null && (target.IsDisposed || !target.IsHandleCreated)) { }
        }
    }
}
