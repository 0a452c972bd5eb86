using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using Zendedor.Framework;

namespace Zendedor.Tests
{
    /// <summary>
    /// Builds the shell as Program.Main does, on a copy of the shipped permission store, and drives
    /// its controls as a user would.
    /// </summary>
    internal static class Shell
    {
        private static PrinterLine[] lines;

        /// <summary>Engine.Start once for the test run, on printer lines of its own.</summary>
        internal static void Start()
        {
            if (lines != null)
                return;
            lines = new[] { new PrinterLine(ConfigurationManager.AppSettings["PosPrinterPort"]), new PrinterLine(ConfigurationManager.AppSettings["FiscalPrinterPort"]) };
            Engine.Start();
        }

        /// <summary>A copy of the shipped store, with a change to its text, as the current principal.</summary>
        internal static string UseStore(Func<string, string> change = null, WindowsIdentity identity = null)
        {
            string store = Path.Combine(Path.GetTempPath(), "zendedor-store-" + Guid.NewGuid().ToString("N") + ".xml");
            string text = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ZendedorStore.xml"));
            File.WriteAllText(store, change == null ? text : change(text));
            Thread.CurrentPrincipal = new AzmanPrincipal(identity ?? WindowsIdentity.GetCurrent(), store);
            return store;
        }

        /// <summary>The shell window as Main builds it, shown. Disposing it ends the process unless detached.</summary>
        internal static MainForm Open(bool detachExit = true)
        {
            if (!(Thread.CurrentPrincipal is AzmanPrincipal))
                UseStore();
            MainForm form = new MainForm();
            Engine.Attach(form);
            if (detachExit)
                form.Disposed -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), form, "MainForm_Disposed");
            form.Show();
            Pump(100);
            return form;
        }

        internal static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Raises a control's event through its protected On method, as the toolkit does.</summary>
        internal static void Raise(Control control, string onMethod, EventArgs e)
        {
            typeof(Control).GetMethod(onMethod, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>Taps the item of a list box.</summary>
        internal static void Tap(ListBox list, int index)
        {
            list.SelectedIndex = index;
            System.Drawing.Rectangle item = list.GetItemRectangle(index);
            Raise(list, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, item.X + 5, item.Y + 5, 0));
        }

        internal static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        internal static bool KeyboardShown
        {
            get { return Process.GetProcessesByName("xvkbd").Length > 0; }
        }
    }

    /// <summary>
    /// Answers the modal dialogs that open, in order, and keeps the message of each message box.
    /// </summary>
    internal static class Dialogs
    {
        private static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        private static readonly HashSet<Form> answered = new HashSet<Form>();
        internal static readonly List<string> Messages = new List<string>();
        private static System.Windows.Forms.Timer timer;

        internal static void Answer(Action<Form> answer)
        {
            answers.Enqueue(answer);
            if (timer != null)
                return;
            timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Modal || !form.Visible || answered.Contains(form) || answers.Count == 0)
                        continue;
                    answered.Add(form);
                    if (form is PopBox)
                        Messages.Add(form.Controls[0].Text);
                    else if (form.GetType().Name == "MessageBoxForm")
                        Messages.Add(Shell.Get<string>(form, "msgbox_text"));
                    answers.Dequeue()(form);
                }
            };
            timer.Start();
        }

        internal static void Answer(params DialogResult[] results)
        {
            foreach (DialogResult result in results)
                Answer(form => form.DialogResult = result);
        }

        /// <summary>Forgets what was seen and what was not answered.</summary>
        internal static void Reset()
        {
            answers.Clear();
            Messages.Clear();
        }
    }
}
