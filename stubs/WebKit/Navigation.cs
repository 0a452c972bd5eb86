// The history of the stand-in web engine (see WebBrowser.cs).
using System.Collections.Generic;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    internal class Navigation : INavigation
    {
        private readonly WebBrowser browser;
        private readonly List<string> history = new List<string>();
        private int current = -1;

        internal Navigation(WebBrowser browser)
        {
            this.browser = browser;
        }

        public bool CanGoBack
        {
            get { return current > 0; }
        }

        public bool CanGoForward
        {
            get { return current < history.Count - 1; }
        }

        public int HistoryCount
        {
            get { return history.Count; }
        }

        public void Go(string url)
        {
            history.RemoveRange(current + 1, history.Count - current - 1);
            history.Add(url);
            current++;
            browser.Loaded(url);
        }

        /// <summary>
        /// The flags are ignored in this stub, which loads the address exactly as Go(url) does.
        /// </summary>
        public void Go(string url, LoadFlags flags)
        {
            Go(url);
        }

        public bool Back()
        {
            return Move(current - 1);
        }

        public bool Forward()
        {
            return Move(current + 1);
        }

        private bool Move(int index)
        {
            if (index < 0 || index >= history.Count)
                return false;
            current = index;
            browser.Loaded(history[current]);
            return true;
        }

        public void Reload()
        {
            if (current >= 0)
                browser.Loaded(history[current]);
        }

        public void Reload(ReloadOption option)
        {
            Reload();
        }

        /// <summary>Every load ends before Go returns, so no load is left to stop.</summary>
        public void Stop() { }

        /// <summary>
        /// Going to a history index and going home do nothing in this stub, where a real engine
        /// would navigate.
        /// </summary>
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public void Home() { }
    }
}
