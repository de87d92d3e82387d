using System;
using System.Diagnostics;
using System.Reflection;

namespace ZALRELIN.Addins {
    /// <summary>
    /// Base of an add-in module: the host starts it with Start, follows it through the client
    /// events and ends it with Exit. The module names its id; name, version and path come from
    /// its assembly.
    /// </summary>
    public abstract class AddinClient : IAddinClient, IAddinClient2 {
        private readonly string id;
        private IAddinHost host;

        public event EventHandler ApplicationExit;
        public event EventHandler AllowQuitChanged;
        public event EventHandler PageChanged;

        protected AddinClient(string id) {
            this.id = id;
        }

        public string Id { get { return id; } }
        public string Name { get { return Assembly.GetName().Name; } }
        public string Description { get { return Name; } }
        public string Version { get { return Assembly.GetName().Version.ToString(); } }
        public string MainModulePath { get { return Assembly.Location; } }
        public string ActiveLanguage { get; set; }

        private Assembly Assembly { get { return GetType().Assembly; } }

        public abstract AddinRunMode RunMode { get; }
        public abstract IAddinForm GetMainForm();
        public abstract IAddinContainerControl GetMainControl();

        public virtual IAddinMessageFilter GetMessageFilter() {
            return null;
        }

        /// <summary>
        /// Takes the host's language and follows its changes until Exit.
        /// </summary>
        public virtual bool Start(IAddinHost host, string clientId, string args) {
            Trace.WriteLine(string.Format("Addin {0} started by {1} as {2}: {3}", id, host.Id, clientId, args));
            this.host = host;
            ActiveLanguage = host.ActiveLanguage;
            host.LanguageChanged += OnHostLanguageChanged;
            return true;
        }

        public virtual bool Exit() {
            if (host != null) {
                host.LanguageChanged -= OnHostLanguageChanged;
                host = null;
            }
            EventHandler handler = ApplicationExit;
            if (handler != null) {
                handler(this, EventArgs.Empty);
            }
            return true;
        }

        private void OnHostLanguageChanged(object sender, EventArgs e) {
            ActiveLanguage = host.ActiveLanguage;
        }

    }
}
