// Stand-in web engine for WinForms' WebBrowser under Mono (chosen with MONO_BROWSER_ENGINE=webkit).
// A renderer is not rebuilt here: it draws nothing and fetches nothing. It keeps the history of the
// addresses it is sent to and raises the load events for them, which WinForms turns into its Url
// and Navigated. Members that nothing here calls do nothing.
using System;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser
    {
        private readonly Navigation navigation;

        public WebBrowser()
        {
            navigation = new Navigation(this);
        }

        public bool Initialized
        {
            get { return true; }
        }

        public INavigation Navigation
        {
            get { return navigation; }
        }

        public IDocument Document
        {
            // Gives no document, unlike a real engine, which exposes the DOM of the loaded page;
            // Window likewise gives null here.
            get { return null; }
        }

        public IWindow Window
        {
            get { return null; }
        }

        public bool Offline { get; set; }

        /// <summary>
        /// Creates no view on the handle and ignores the size, yet reports success.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height)
        {
            return true;
        }

        internal void Loaded(string uri)
        {
            LoadStartedEventArgs started = new LoadStartedEventArgs(uri, "");
            if (LoadStarted != null)
                LoadStarted(this, started);
            if (started.Cancel)
                return;
            if (LoadCommited != null)
                LoadCommited(this, new LoadCommitedEventArgs(uri));
            if (LoadFinished != null)
                LoadFinished(this, new LoadFinishedEventArgs(uri));
        }

        /// <summary>
        /// Focus, scripts, rendering of given content, resizing and shutdown are all ignored in
        /// this stub, where a real engine acts on them.
        /// </summary>
        public void Activate() { }
        public void Deactivate() { }
        public void ExecuteScript(string script) { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        public void Resize(int width, int height) { }
        public void Shutdown() { }

        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown;
        public event NodeEventHandler KeyPress;
        public event NodeEventHandler KeyUp;
        public event LoadCommitedEventHandler LoadCommited;
        public event LoadFinishedEventHandler LoadFinished;
        public event LoadStartedEventHandler LoadStarted;
        public event NodeEventHandler MouseClick;
        public event NodeEventHandler MouseDoubleClick;
        public event NodeEventHandler MouseDown;
        public event NodeEventHandler MouseEnter;
        public event NodeEventHandler MouseLeave;
        public event NodeEventHandler MouseMove;
        public event NodeEventHandler MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event ProgressChangedEventHandler ProgressChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
    }
}
