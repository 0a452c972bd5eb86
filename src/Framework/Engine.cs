using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Microsoft.PointOfService;
using Zendedor.Devices;
using Zendedor.Interfaces;

namespace Zendedor.Framework
{
	/// <summary>
	/// What the shell runs on: permissions, the settings database, the devices, the plugins and the
	/// on-screen keyboard. Settings come from App.config.
	/// </summary>
	public static class Engine
	{
		public static readonly List<IPlugin> Plugins = new List<IPlugin>();

		/// <summary>The open devices by name, for plugins to use.</summary>
		public static readonly Dictionary<string, PosCommon> Devices = new Dictionary<string, PosCommon>();

		/// <summary>The receipt header: three lines joined by '@'.</summary>
		public static string printer_header = "";

		public static IDb DbService;

		public static bool HasAccess(string operation)
		{
			return ((AzmanPrincipal)Thread.CurrentPrincipal).HasAccess(operation);
		}

		/// <summary>Opens the database, reads the settings, opens the devices and loads the plugins.</summary>
		public static void Start()
		{
			OpenDatabase();
			OpenDevice("PosPrinter", new GenericPosPrinter(Setting("PosPrinterPort"), int.Parse(Setting("PosPrinterBaud"))));
			OpenDevice("FiscalPrinter", new GenericFiscalPrinter(Setting("FiscalPrinterPort"), int.Parse(Setting("FiscalPrinterBaud"))));
			LoadPlugins(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "plugins"));
		}

		internal static void OpenDatabase()
		{
			MySqlDb db = new MySqlDb(ConfigurationManager.ConnectionStrings["Zendedor"].ConnectionString);
			DbService = db;
			printer_header = db.ReadSetting("printer_header") ?? "";
		}

		/// <summary>Every public class implementing IPlugin in the folder's DLLs, in the order of their file names.</summary>
		internal static void LoadPlugins(string folder)
		{
			if (!Directory.Exists(folder))
				return;
			string[] files = Directory.GetFiles(folder, "*.dll");
			Array.Sort(files, StringComparer.Ordinal);
			foreach (string file in files)
				foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes())
					if (type.IsClass && !type.IsAbstract && typeof(IPlugin).IsAssignableFrom(type))
						Plugins.Add((IPlugin)Activator.CreateInstance(type));
		}

		/// <summary>
		/// Puts the plugins' tabs first in the shell, in load order, lists the plugins and the devices.
		/// </summary>
		public static void Attach(MainForm form)
		{
			for (int i = 0; i < Plugins.Count; i++)
			{
				form.TabControl1.TabPages.Insert(i, Plugins[i].Tab);
				form.LstPlugins.Items.Add(Plugins[i]);
			}
			form.PosDevices.DataSource = new List<string>(Devices.Keys);
		}

		/// <summary>A setting of App.config.</summary>
		internal static string Setting(string name)
		{
			return ConfigurationManager.AppSettings[name];
		}

		/// <summary>
		/// Opens, claims and enables a device. One whose line cannot be opened stays listed, unclaimed,
		/// and the reason goes to standard error.
		/// </summary>
		private static void OpenDevice(string name, PosCommon device)
		{
			try
			{
				device.Open();
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(name + " could not be opened: " + e.Message);
			}
			device.Claim(1000);
			device.DeviceEnabled = true;
			Devices[name] = device;
		}

		/// <summary>Starts the on-screen keyboard program unless it runs.</summary>
		public static void ShowKeyboard()
		{
			if (KeyboardProcesses().Length == 0)
				Process.Start(new ProcessStartInfo(Setting("Keyboard")) { UseShellExecute = false });
		}

		/// <summary>Ends the on-screen keyboard program.</summary>
		public static void HideKeyboard()
		{
			foreach (Process keyboard in KeyboardProcesses())
			{
				keyboard.Kill();
				keyboard.WaitForExit();
			}
		}

		private static Process[] KeyboardProcesses()
		{
			return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(Setting("Keyboard")));
		}
	}
}
