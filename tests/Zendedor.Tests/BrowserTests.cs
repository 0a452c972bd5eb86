/*
 * Drives the browser tab of the main window through its address box and buttons, and checks what
 * address ends up shown. Each test builds a fresh fixture, so each gets its own copy of the
 * permission store and a newly opened window. Typing raises the Enter key on the address box and
 * then lets queued events run. The tests then read back the lower-cased text, the on-screen
 * keyboard process and the navigations the WebBrowser reports.
 */
using System;
using System.Windows.Forms;
using Xunit;
using Zendedor.Framework;

namespace Zendedor.Tests
{
    public class BrowserTests
    {
        private readonly MainForm form;
        private readonly TextBox address;

        /// <summary>
        /// xUnit constructs the class once per test, but Shell.Start returns early once its lines
        /// exist, so the engine starts only once per run.
        /// </summary>
        public BrowserTests()
        {
            Shell.Start();
            Shell.UseStore();
            form = Shell.Open();
            form.TabControl1.SelectedTab = form.TabControl1.TabPages["TabBrowser"];
            address = Shell.Get<TextBox>(form, "TxtAddress");
        }

        private void Type(string text)
        {
            address.Text = text;
            // OnKeyDown is called by reflection so the form's key handler runs as for a real
            // Return, and Pump gives the handler and the navigation 100 ms to finish before
            // asserting.
            Shell.Raise(address, "OnKeyDown", new KeyEventArgs(Keys.Return));
            Shell.Pump(100);
        }

        private void Click(string button)
        {
            Shell.Get<Button>(form, button).PerformClick();
            Shell.Pump(100);
        }

        private string Shown
        {
            get { return address.Text.ToLowerInvariant(); }
        }

        [Fact]
        public void EnterNavigatesToTheTypedAddressWithOrWithoutScheme()
        {
            // The keyboard is shown first so that the assertion after Enter proves Enter hides it.
            Engine.ShowKeyboard();
            Type("EXAMPLE.ORG");
            Assert.Equal("http://example.org/", Shown);
            Assert.False(Shell.KeyboardShown);
            Type("HTTPS://EXAMPLE.COM/SHOP");
            Assert.Equal("https://example.com/shop", Shown);
            Type("HTTPS://EXAMPLE.COM/SHOP");
            Assert.Equal("https://example.com/shop", Shown);

            WebBrowser browser = Shell.Get<WebBrowser>(form, "WebBrowser");
            int navigations = 0;
            // The counter is attached only after the earlier navigations, so it counts just the
            // empty and about:blank entries, and both must cause none.
            browser.Navigated += (sender, e) => navigations++;
            Type("");
            Type("about:blank");
            Assert.Equal(0, navigations);
            form.Hide();
        }

        [Fact]
        public void BackForwardRefreshAndStopMoveThroughTheVisitedAddresses()
        {
            Type("a.example");
            Type("b.example");
            Type("c.example");
            Click("BtnBack");
            Click("BtnBack");
            Assert.Equal("http://a.example/", Shown);
            Click("BtnForw");
            Assert.Equal("http://b.example/", Shown);

            WebBrowser browser = Shell.Get<WebBrowser>(form, "WebBrowser");
            string reloaded = null;
            browser.Navigated += (sender, e) => reloaded = e.Url.ToString();
            // Stop causes no navigation, so reloaded stays null; Refresh then navigates again to
            // the current address, b, as the back and forward history left it.
            Click("BtnStop");
            Assert.Null(reloaded);
            Click("BtnRefresh");
            Assert.Equal("http://b.example/", reloaded);
            form.Hide();
        }

        [Fact]
        public void TappingTheAddressShowsKeyboardAndCaretAndTheKeyboardButtonToggles()
        {
            Engine.HideKeyboard();
            // A tap is simulated as both a click and a focus change.
            Shell.Raise(address, "OnClick", EventArgs.Empty);
            Shell.Raise(address, "OnGotFocus", EventArgs.Empty);
            Assert.True(Shell.KeyboardShown);

            Click("BtnKeyboard");
            Assert.False(Shell.KeyboardShown);
            Click("BtnKeyboard");
            Assert.True(Shell.KeyboardShown);
            // The keyboard is hidden again so later tests start without it.
            Engine.HideKeyboard();
            form.Hide();
        }
    }
}
