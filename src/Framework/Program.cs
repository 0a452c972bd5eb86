/*
 * Sets the thread principal from the current Windows identity and the AzStore setting's store
 * before Engine starts, because permission checks read it, then attaches the plugins and devices
 * to the main form and runs it.
 */
using System;
using System.IO;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace Zendedor.Framework
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			string store = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Engine.Setting("AzStore"));
			Thread.CurrentPrincipal = new AzmanPrincipal(WindowsIdentity.GetCurrent(), store);
			Engine.Start();
			MainForm form = new MainForm();
			Engine.Attach(form);
			Application.Run(form);
		}
	}
}
