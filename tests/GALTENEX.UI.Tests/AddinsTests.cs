using System;
using System.ComponentModel.Design;
using System.Runtime.InteropServices.ComTypes;
using GALTENEX.UI.Main;
using Xunit;
using ZALRELIN.Addins;

namespace GALTENEX.UI.Tests {
    public class AddinsTests {
        // The host's side of the COM contract: one connection point that keeps its sinks.
        private class HostConnectionPoint : IConnectionPoint, IConnectionPointContainer {
            public object Sink;
            public int Unadvised;

            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) {
                ppCP = riid == typeof(IAddingHostEventHandlers).GUID ? this : null;
            }
            public void Advise(object pUnkSink, out int pdwCookie) { Sink = pUnkSink; pdwCookie = 7; }
            public void Unadvise(int dwCookie) { Assert.Equal(7, dwCookie); Unadvised++; Sink = null; }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void HostCallbackRaisesLanguageChangedAndDisposeUnadvisesOnce() {
            var host = new HostConnectionPoint();
            var provider = new AddingHostEventEventProvider(host);
            int raised = 0;
            ((IAddingHostEvents)provider).LanguageChanged += (s, e) => raised++;

            ((IAddingHostEventHandlers)host.Sink).OnLanguageChanged(host, EventArgs.Empty);
            Assert.Equal(1, raised);

            provider.Dispose();
            Assert.Equal(1, host.Unadvised);
            Assert.Null(host.Sink);
        }

        // The program that loads the add-in.
        private class Host : IAddinHost {
            public string Id { get { return "host"; } }
            public string Name { get { return "host"; } }
            public string Description { get { return "host"; } }
            public string Version { get { return "1.0"; } }
            public string MainModulePath { get { return string.Empty; } }
            public string ActiveLanguage { get; set; }
            public event EventHandler LanguageChanged;
            public IAddinForm MainForm { get { return null; } }
            public IServiceContainer Provider { get { return null; } }
            public int PID { get { return 1; } }
            public bool Exit() { return true; }
            public string StartupPath { get { return string.Empty; } }
            public string ExecutablePath { get { return string.Empty; } }
            public string UserAppDataPath { get { return string.Empty; } }

            public void ChangeLanguage(string language) {
                ActiveLanguage = language;
                LanguageChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [Fact]
        public void AddinFollowsTheHostLanguageUntilItExits() {
            var host = new Host { ActiveLanguage = "ENG" };
            var addin = new AddinProgram();
            int exited = 0;
            addin.ApplicationExit += (s, e) => exited++;

            Assert.True(addin.Start(host, "eraser", string.Empty));
            Assert.Equal("com.syromex.drfonewin.eraser", addin.Id);
            Assert.Equal("ENG", addin.ActiveLanguage);
            host.ChangeLanguage("JPN");
            Assert.Equal("JPN", addin.ActiveLanguage);

            Assert.True(addin.Exit());
            Assert.Equal(1, exited);
            host.ChangeLanguage("CHS");
            Assert.Equal("JPN", addin.ActiveLanguage);
        }
    }
}
