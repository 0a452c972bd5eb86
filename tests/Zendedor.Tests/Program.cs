using System;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zendedor.Tests
{
    internal static class Program
    {
        /// <summary>
        /// Zendedor.Tests.exe BUTTON ANSWER: clicks a button of the shell and answers its PopBox, in a
        /// process of its own, since the shell ends the process when it closes.
        /// </summary>
        private static int Main(string[] args)
        {
            Form form = Shell.Open(false);
            Dialogs.Answer((DialogResult)Enum.Parse(typeof(DialogResult), args[1]));
            Shell.Get<Button>(form, args[0]).PerformClick();
            Console.WriteLine(form.IsDisposed ? "closed" : "still open");
            return 3;
        }
    }
}
