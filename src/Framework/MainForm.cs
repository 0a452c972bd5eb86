/*
 * Builds a full-screen, borderless kiosk-style main window with two kinds of tab, each shown only
 * when an access check allows it. The settings tab holds the plugin list, POS devices, a clock,
 * and the logoff and shutdown buttons; the other tab is a touch-oriented web browser.
 * InitializeComponent decides which tabs exist, and UI events drive everything after that: tab
 * changes call into plugins and hide the on-screen keyboard, list clicks open plugin or
 * printer-header settings, and the browser buttons and address box drive the embedded WebBrowser.
 * Logoff and shutdown go through the Win32 calls declared at the top, and shutdown first enables
 * the shutdown privilege on the process token.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Principal;
using Zendedor.Interfaces;

namespace Zendedor.Framework
{
	/// <summary>
	/// Descrizione di riepilogo per MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{

		#region referenze win32

        /// <summary>
        /// Access rights and attribute flag that Shutdown passes to OpenProcessToken and
        /// AdjustTokenPrivileges.
        /// </summary>
        internal const int SE_PRIVILEGE_ENABLED = 2,
				   TOKEN_QUERY = 0X00000008,
				   TOKEN_ADJUST_PRIVILEGES = 0X00000020;

		/// <summary>
		/// Mirrors a Win32 TOKEN_PRIVILEGES that holds exactly one privilege: a count, the 64-bit
		/// LUID and its attribute flags, laid out sequentially so it can be passed by ref to
		/// AdjustTokenPrivileges.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		internal struct TokPriv1Luid
		{
			public int Count;
			public long Luid;
			public int Attr;
		}

		[DllImport("user32.dll")]
		static extern bool CreateCaret(IntPtr hWnd, IntPtr hBitmap, int nWidth, int nHeight);

		[DllImport("user32.dll")]
		static extern bool ShowCaret(IntPtr hWnd);

		// Definitions
		internal const int
			EWX_LOGOFF		= 0x00000000,
			EWX_SHUTDOWN	= 0x00000001,
			EWX_REBOOT		= 0x00000002,
			EWX_FORCE		= 0x00000004;

		[DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
		static extern bool ExitWindowsEx(
			int    flg,		// shutdown options
			int    rea );		// reason for this shutdown

		[DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool AdjustTokenPrivileges(
			IntPtr htok,
			bool disall,
			ref TokPriv1Luid newst,
			int len,
			IntPtr prev,
			IntPtr relen );

	    [DllImport("advapi32.dll", SetLastError = true)]
		internal static extern bool LookupPrivilegeValue(
			string host,
			string name,
			ref long pluid );


		[DllImport("kernel32.dll", ExactSpelling = true)]
		internal static extern IntPtr GetCurrentProcess();

		[DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
		internal static extern bool OpenProcessToken(
			IntPtr h,
			int acc,
			ref IntPtr phtok );

		#endregion

		private System.ComponentModel.IContainer components;
		private System.ComponentModel.ComponentResourceManager resources;
		internal System.Windows.Forms.TabControl TabControl1;
		private System.Windows.Forms.TabPage TabBrowser;
		private System.Windows.Forms.WebBrowser WebBrowser;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.Button BtnForw;
		private System.Windows.Forms.Button BtnStop;
		private System.Windows.Forms.Button BtnRefresh;
		private System.Windows.Forms.Button BtnKeyboard;
		private System.Windows.Forms.TextBox TxtAddress;
		private System.Windows.Forms.TabPage TabImpo;
		internal System.Windows.Forms.ListBox LstPlugins;
		internal System.Windows.Forms.ListBox PosDevices;
		private System.Windows.Forms.Button BtnImpo;
		private System.Windows.Forms.Label PosDeviceslbl;
		private System.Windows.Forms.Label Pluginslbl;
		private System.Windows.Forms.Button BtnExit;
		private System.Windows.Forms.Button BtnShut;
		private System.Windows.Forms.Timer Counter;
		private System.Windows.Forms.Label LblDate;
		private System.Windows.Forms.Label LblTime;
		private System.Windows.Forms.Label LblUserLogged;
 

		/// <summary>
		/// Passing IntPtr.Zero as the bitmap makes Win32 draw a solid caret of the given size, and
		/// the caret must be created before ShowCaret can display it.
		/// </summary>
		void ShowCustomCaret(IntPtr h, int width, int height)
		{
			CreateCaret(h, IntPtr.Zero, width,height);
			ShowCaret(h);
		}

		/// <summary>
		/// Logging off through ExitWindowsEx needs no extra privilege, unlike Shutdown.
		/// </summary>
		static void Logoff()
		{
			ExitWindowsEx(EWX_LOGOFF,0);
		}

		/// <summary>
		/// ExitWindowsEx will not shut down unless the calling process has SeShutdownPrivilege
		/// enabled, so the process token is opened and adjusted before the exit call.
		/// </summary>
		static void Shutdown()
		{
			TokPriv1Luid tp;
			IntPtr hproc = GetCurrentProcess();
			IntPtr htok = IntPtr.Zero;

			// TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY gives 0x28, the rights the privilege
			// adjustment below needs.
			OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);

			tp.Count = 1;
			tp.Luid = 0;
			tp.Attr = SE_PRIVILEGE_ENABLED;

			// Fills tp.Luid in place with the local machine's identifier for the shutdown
			// privilege, since a null host means the local system.
			LookupPrivilegeValue(null, "SeShutdownPrivilege", ref tp.Luid);

			// Enables just that one privilege; a length of 0 and null pointers mean the previous
			// state is not returned.
			AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
			// EWX_FORCE + EWX_SHUTDOWN is 5, a shutdown that forces running applications to end
			// instead of waiting for them.
			ExitWindowsEx(EWX_FORCE + EWX_SHUTDOWN, 0xFFFF);
		}

		public MainForm()
		{
			//
			// Necessario per il supporto di Progettazione COmpon
			//
			InitializeComponent();
		}


		/// <summary>
		/// Pulire le risorse in uso.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Disposing the form ends the whole process: Application.Exit stops the message loops, and
		/// Environment.Exit(0) terminates with exit code 0 even if other threads are still running.
		/// </summary>
		private void MainForm_Disposed(object sender, System.EventArgs e)
		{
			Application.Exit();
			Environment.Exit(0);
		}

		#region codice generato da Progettazione componenti

		/// <summary>
		/// Each tab is added only when Engine.HasAccess accepts its resource key, and the settings
		/// tab is also added for members of the local Administrators group. Settings is added
		/// before the browser, so it comes first when both are allowed. The ImageList's only image
		/// is index 0, which TabBrowser.ImageIndex uses.
		/// </summary>
		private void InitializeComponent()
		{
			this.resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.TabControl1 = new System.Windows.Forms.TabControl();
			this.TabBrowser = new System.Windows.Forms.TabPage();
			this.WebBrowser = new System.Windows.Forms.WebBrowser();
			this.BtnBack = new System.Windows.Forms.Button();
			this.BtnForw = new System.Windows.Forms.Button();
			this.BtnStop = new System.Windows.Forms.Button();
			this.BtnRefresh = new System.Windows.Forms.Button();
			this.BtnKeyboard = new System.Windows.Forms.Button();
			this.TxtAddress = new System.Windows.Forms.TextBox();
			this.TabImpo = new System.Windows.Forms.TabPage();
			this.Counter = new System.Windows.Forms.Timer();
			this.LblDate = new System.Windows.Forms.Label();
			this.LblTime = new System.Windows.Forms.Label();
			this.LblUserLogged = new System.Windows.Forms.Label();
			this.BtnShut = new System.Windows.Forms.Button();
			this.BtnExit = new System.Windows.Forms.Button();
			this.Pluginslbl = new System.Windows.Forms.Label();
			this.PosDeviceslbl = new System.Windows.Forms.Label();
			this.BtnImpo = new System.Windows.Forms.Button();
			this.PosDevices = new System.Windows.Forms.ListBox();
			this.LstPlugins = new System.Windows.Forms.ListBox();
			this.TabControl1.SuspendLayout();
			this.TabImpo.SuspendLayout();
			this.SuspendLayout();
			//
			// TabControl1
			//
			WindowsIdentity identity = WindowsIdentity.GetCurrent();
			WindowsPrincipal principal = new WindowsPrincipal(identity);
			if (Engine.HasAccess(resources.GetString("Zendedor_Load")) || principal.IsInRole(WindowsBuiltInRole.Administrator))
			{
				this.TabControl1.Controls.Add(this.TabImpo);
			}
			if (Engine.HasAccess(resources.GetString("Browser_Load")))
			{
				this.TabControl1.Controls.Add(this.TabBrowser);
			}
			this.TabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.TabControl1.ImageList = new System.Windows.Forms.ImageList();
			this.TabControl1.ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.TabControl1.ImageList.ImageSize = new System.Drawing.Size(52, 48);
			this.TabControl1.ImageList.Images.Add((System.Drawing.Image)resources.GetObject("globe_48"));
			this.TabControl1.ItemSize = new System.Drawing.Size(80, 60);
			this.TabControl1.Location = new System.Drawing.Point(-2, 2);
			this.TabControl1.Name = "TabControl1";
			this.TabControl1.SelectedIndex = 0;
			this.TabControl1.Size = new System.Drawing.Size(1026, 768);
			this.TabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.TabControl1.TabIndex = 53;
			this.TabControl1.SelectedIndexChanged += new System.EventHandler(this.TabControl1_SelectedIndexChanged);
			//
			// TabBrowser
			//
			this.TabBrowser.Controls.Add(this.WebBrowser);
			this.TabBrowser.Controls.Add(this.BtnBack);
			this.TabBrowser.Controls.Add(this.BtnForw);
			this.TabBrowser.Controls.Add(this.BtnStop);
			this.TabBrowser.Controls.Add(this.BtnRefresh);
			this.TabBrowser.Controls.Add(this.BtnKeyboard);
			this.TabBrowser.Controls.Add(this.TxtAddress);
			this.TabBrowser.ImageIndex = 0;
			this.TabBrowser.Location = new System.Drawing.Point(4, 64);
			this.TabBrowser.Name = "TabBrowser";
			this.TabBrowser.Size = new System.Drawing.Size(1018, 700);
			this.TabBrowser.Text = "";
			this.TabBrowser.UseVisualStyleBackColor = true;
			//
			// WebBrowser
			//
			this.WebBrowser.WebBrowserShortcutsEnabled = false;
			this.WebBrowser.Location = new System.Drawing.Point(0, 100);
			this.WebBrowser.Name = "WebBrowser";
			this.WebBrowser.Size = new System.Drawing.Size(1020, 600);
			this.WebBrowser.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.WebBrowser_Navigated);
			//
			// BtnBack
			//
			this.BtnBack.Image = (System.Drawing.Image)resources.GetObject("left_32");
			this.BtnBack.Location = new System.Drawing.Point(0, 0);
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.Size = new System.Drawing.Size(50, 50);
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			//
			// BtnForw
			//
			this.BtnForw.Image = (System.Drawing.Image)resources.GetObject("right_32");
			this.BtnForw.Location = new System.Drawing.Point(50, 0);
			this.BtnForw.Name = "BtnForw";
			this.BtnForw.Size = new System.Drawing.Size(50, 50);
			this.BtnForw.Click += new System.EventHandler(this.BtnForw_Click);
			//
			// BtnStop
			//
			this.BtnStop.Image = (System.Drawing.Image)resources.GetObject("delete_32");
			this.BtnStop.Location = new System.Drawing.Point(100, 0);
			this.BtnStop.Name = "BtnStop";
			this.BtnStop.Size = new System.Drawing.Size(50, 50);
			this.BtnStop.Click += new System.EventHandler(this.BtnStop_Click);
			//
			// BtnRefresh
			//
			this.BtnRefresh.Image = (System.Drawing.Image)resources.GetObject("arrow_down_32");
			this.BtnRefresh.Location = new System.Drawing.Point(150, 0);
			this.BtnRefresh.Name = "BtnRefresh";
			this.BtnRefresh.Size = new System.Drawing.Size(50, 50);
			this.BtnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
			//
			// BtnKeyboard
			//
			this.BtnKeyboard.Image = (System.Drawing.Image)resources.GetObject("keyboard");
			this.BtnKeyboard.Location = new System.Drawing.Point(200, 0);
			this.BtnKeyboard.Name = "BtnKeyboard";
			this.BtnKeyboard.Size = new System.Drawing.Size(50, 50);
			this.BtnKeyboard.Click += new System.EventHandler(this.BtnKeyboard_Click);
			//
			// TxtAddress
			//
			this.TxtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.TxtAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.TxtAddress.Location = new System.Drawing.Point(0, 60);
			this.TxtAddress.Name = "TxtAddress";
			this.TxtAddress.Size = new System.Drawing.Size(1000, 30);
			this.TxtAddress.Click += new System.EventHandler(this.TxtAddress_Click);
			this.TxtAddress.GotFocus += new System.EventHandler(this.TxtAddress_GotFocus);
			this.TxtAddress.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtAddress_KeyDown);
			//
			// TabImpo
			//
			this.TabImpo.Controls.Add(this.LblDate);
			this.TabImpo.Controls.Add(this.LblTime);
			this.TabImpo.Controls.Add(this.LblUserLogged);
			this.TabImpo.Controls.Add(this.BtnShut);
			this.TabImpo.Controls.Add(this.BtnExit);
			this.TabImpo.Controls.Add(this.Pluginslbl);
			this.TabImpo.Controls.Add(this.PosDeviceslbl);
			this.TabImpo.Controls.Add(this.BtnImpo);
			this.TabImpo.Controls.Add(this.PosDevices);
			this.TabImpo.Controls.Add(this.LstPlugins);
			this.TabImpo.Location = new System.Drawing.Point(4, 64);
			this.TabImpo.Name = "TabImpo";
			this.TabImpo.Size = new System.Drawing.Size(1018, 700);
			this.TabImpo.TabIndex = 2;
			this.TabImpo.Text = resources.GetString("TabImpo.Text");
			this.TabImpo.UseVisualStyleBackColor = true;
			//
			// Counter
			//
			this.Counter.Interval = 1000;
			this.Counter.Enabled = true;
			this.Counter.Tick += new System.EventHandler(this.Counter_Tick);
			//
			// LblDate
			//
			this.LblDate.AutoSize = true;
			this.LblDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.LblDate.Image = (System.Drawing.Image)resources.GetObject("LblDate.Image");
			this.LblDate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LblDate.Location = new System.Drawing.Point(50, 545);
			this.LblDate.Name = "LblDate";
			this.LblDate.Padding = new System.Windows.Forms.Padding(2);
			this.LblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// LblTime
			//
			this.LblTime.AutoSize = true;
			this.LblTime.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LblTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 60F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.LblTime.Location = new System.Drawing.Point(50, 575);
			this.LblTime.Name = "LblTime";
			this.LblTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// LblUserLogged
			//
			this.LblUserLogged.AutoSize = true;
			this.LblUserLogged.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.LblUserLogged.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.LblUserLogged.Image = (System.Drawing.Image)resources.GetObject("LblUserLogged.Image");
			this.LblUserLogged.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.LblUserLogged.Location = new System.Drawing.Point(50, 651);
			this.LblUserLogged.Name = "LblUserLogged";
			this.LblUserLogged.TabIndex = 14;
			this.LblUserLogged.Text = "    " + Environment.UserName + "@" + Environment.MachineName;
			this.LblUserLogged.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// BtnImpo
			//
			this.BtnImpo.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.BtnImpo.Image = (System.Drawing.Image)resources.GetObject("BtnImpo.Image");
			this.BtnImpo.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.BtnImpo.Location = new System.Drawing.Point(900, 472);
			this.BtnImpo.Name = "BtnImpo";
			this.BtnImpo.Size = new System.Drawing.Size(88, 60);
			this.BtnImpo.TabIndex = 5;
			this.BtnImpo.Text = resources.GetString("BtnImpo.Text");
			this.BtnImpo.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.BtnImpo.UseVisualStyleBackColor = true;
			this.BtnImpo.Click += new System.EventHandler(this.BtnImpo_Click);
			//
			// BtnExit
			//
			this.BtnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.BtnExit.Image = (System.Drawing.Image)resources.GetObject("BtnExit.Image");
			this.BtnExit.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.BtnExit.Location = new System.Drawing.Point(900, 542);
			this.BtnExit.Name = "BtnExit";
			this.BtnExit.Size = new System.Drawing.Size(88, 60);
			this.BtnExit.TabIndex = 12;
			this.BtnExit.Text = resources.GetString("BtnExit.Text");
			this.BtnExit.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.BtnExit.UseVisualStyleBackColor = true;
			this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
			//
			// BtnShut
			//
			this.BtnShut.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.BtnShut.Image = (System.Drawing.Image)resources.GetObject("BtnShut.Image");
			this.BtnShut.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.BtnShut.Location = new System.Drawing.Point(900, 612);
			this.BtnShut.Name = "BtnShut";
			this.BtnShut.Size = new System.Drawing.Size(88, 60);
			this.BtnShut.TabIndex = 13;
			this.BtnShut.Text = resources.GetString("BtnShut.Text");
			this.BtnShut.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.BtnShut.UseVisualStyleBackColor = true;
			this.BtnShut.Click += new System.EventHandler(this.BtnShut_Click);
			//
			// Pluginslbl
			//
			this.Pluginslbl.AutoSize = true;
			this.Pluginslbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.Pluginslbl.Location = new System.Drawing.Point(102, 66);
			this.Pluginslbl.Name = "Pluginslbl";
			this.Pluginslbl.Size = new System.Drawing.Size(83, 25);
			this.Pluginslbl.TabIndex = 7;
			this.Pluginslbl.Text = resources.GetString("Pluginslbl.Text");
			//
			// PosDeviceslbl
			//
			this.PosDeviceslbl.AutoSize = true;
			this.PosDeviceslbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.PosDeviceslbl.Location = new System.Drawing.Point(567, 66);
			this.PosDeviceslbl.Name = "PosDeviceslbl";
			this.PosDeviceslbl.Size = new System.Drawing.Size(122, 25);
			this.PosDeviceslbl.TabIndex = 6;
			this.PosDeviceslbl.Text = resources.GetString("PosDeviceslbl.Text");
			//
			// PosDevices
			//
			this.PosDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.PosDevices.FormattingEnabled = true;
			this.PosDevices.ItemHeight = 25;
			this.PosDevices.Location = new System.Drawing.Point(567, 96);
			this.PosDevices.Name = "PosDevices";
			this.PosDevices.Size = new System.Drawing.Size(350, 250);
			this.PosDevices.TabIndex = 4;
			this.PosDevices.MouseClick += new System.Windows.Forms.MouseEventHandler(this.PosDevices_MouseClick);
			//
			// LstPlugins
			//
			this.LstPlugins.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.LstPlugins.FormattingEnabled = true;
			this.LstPlugins.Location = new System.Drawing.Point(102, 96);
			this.LstPlugins.Name = "LstPlugins";
			this.LstPlugins.Size = new System.Drawing.Size(350, 250);
			this.LstPlugins.TabIndex = 0;
			this.LstPlugins.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LstPlugins_MouseClick);
			//
			// MainForm
			//
			this.components = new System.ComponentModel.Container();
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(1024, 768);
			this.ControlBox = false;
			this.Controls.Add(this.TabControl1);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "MainForm";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.TabControl1.ResumeLayout(false);
			this.TabImpo.ResumeLayout(false);
			this.TabImpo.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
			this.Disposed += new System.EventHandler(this.MainForm_Disposed);
			this.Counter.Start();
		}

        /// <summary>
        /// Runs once per second while Counter is enabled. "D" and "t" are the current culture's
        /// long date and short time patterns, and the leading spaces leave room for the date
        /// label's left-aligned image.
        /// </summary>
        private void Counter_Tick(object sender, EventArgs e) {
            LblDate.Text = "    " + DateTime.Now.ToString("D");
            LblTime.Text = DateTime.Now.ToString("t");
        }

		/// <summary>
		/// Opens SettingForm modally, so this form waits until it is closed.
		/// </summary>
		private void BtnImpo_Click(object sender, System.EventArgs e)
		{
			SettingForm frmSetting = new SettingForm();
			frmSetting.ShowDialog();
		}

		/// <summary>
		/// Logoff button event handler
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void BtnExit_Click(object sender, System.EventArgs e)
		{
			//Ask for confirmation
			PopBox popbox = new PopBox();
			// Logoff runs only when the user answers Yes in the PopBox dialog.
			if (popbox.ShowDialog(resources.GetString("msglogoff"),new Point(370,320)) == DialogResult.Yes)
			{
				Logoff();
			}
		}

		private void BtnShut_Click(object sender, System.EventArgs e)
		{
			PopBox popbox = new PopBox();
			if (popbox.ShowDialog(resources.GetString("msgshutdown"),new Point(370,320)) == DialogResult.Yes)
			{
				// Shuts the machine down, then closes the form, which leads to MainForm_Disposed and
				// ends the process.
				Shutdown();
				this.Close();
			}
		}

		#endregion

		/// <summary>
		/// Fires on every tab switch. Tabs other than the settings and browser tabs are treated as
		/// plugin tabs, and the plugin is looked up in Engine.Plugins by the selected tab's
		/// position. The on-screen keyboard is hidden after any switch.
		/// </summary>
		private void TabControl1_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (!TabControl1.SelectedTab.Name.Equals("TabImpo") && !TabControl1.SelectedTab.Name.Equals("TabBrowser")) {
				IPlugin plugin = Engine.Plugins[TabControl1.SelectedIndex];
				plugin.TabEnter();
			}
            Engine.HideKeyboard();
		}

		private void LstPlugins_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (LstPlugins.SelectedIndex >= 0)
			{
				// A click below the last item leaves the previous selection in place. The click
				// point is therefore checked against the selected item's rectangle, so the code
				// acts only on a click on that item.
				if (LstPlugins.GetItemRectangle(LstPlugins.SelectedIndex).Contains(e.Location))
				{
					try
					{
						// List items are cast to IPlugin, and any exception from the cast or from
						// SetProperties is shown in a PopBox instead of propagating.
						IPlugin plugin = (IPlugin)LstPlugins.SelectedItem;
						plugin.SetProperties();
					}
						
					catch (Exception ex)
					{
						PopBox popbox = new PopBox();
						popbox.ShowDialog(resources.GetString("msgerror") + ex.Message, new Point(370,300), MessageBoxButtons.OK);
					}
				}
			}
		}


		/// <summary>
		/// Only the item whose value is "PosPrinter" is handled, and only when the user has the
		/// printer-header access right. It opens a dialog, built at runtime, for three header
		/// lines.
		/// </summary>
		private void PosDevices_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (PosDevices.SelectedIndex >= 0)
			{
				if (PosDevices.GetItemRectangle(PosDevices.SelectedIndex).Contains(e.Location))
				{
					if (PosDevices.SelectedValue.Equals("PosPrinter"))
					{
						if (Engine.HasAccess(resources.GetString("Printer_Header")))
						{
							//Stampa Header Form
							Form frmHeader = new Form();
							TextBox txtIntesta1 = new  TextBox();
							TextBox txtIntesta2 = new  TextBox();
							TextBox txtIntesta3 = new  TextBox();
							Label lblMsg = new Label();
							Button btnCanc = new Button();
							Button btnSave = new Button();

							lblMsg.AutoSize = true;
							lblMsg.Text = resources.GetString("HeaderFormLbl.Text");
							lblMsg.Top = 10;
							lblMsg.Left = 20;
				
							txtIntesta1.Left =  20;
							// Each typed line is capped at 32 characters, the width the saved
							// header pads every line to.
							txtIntesta1.MaxLength = 32;
							txtIntesta1.Name = "txtintesta1";
							txtIntesta1.Top = 30;
							txtIntesta1.Width = 200;
				
							txtIntesta2.Left =  20;
							txtIntesta2.MaxLength = 32;
							txtIntesta2.Name = "txtintesta2";
							txtIntesta2.Top = 50;
							txtIntesta2.Width = 200;
				
							txtIntesta3.Left =  20;
							txtIntesta3.MaxLength = 32;
							txtIntesta3.Name = "txtintesta3";
							txtIntesta3.Top = 70;
							txtIntesta3.Width = 200;

							btnSave.Name = "BtnSave";
							btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
							btnSave.Size = new System.Drawing.Size(100, 50);
							btnSave.Location = new System.Drawing.Point(270, 170);
							btnSave.Text =  resources.GetString("BtnSave.Text");
							// salva and annulla close the modal dialog by setting its
							// DialogResult.
							btnSave.Click += new EventHandler(salva);

							btnCanc.Name = "BtnCanc";
							btnCanc.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
							btnCanc.Size = new System.Drawing.Size(100, 50);
							btnCanc.Location = new System.Drawing.Point(156, 170);
							btnCanc.Text =  resources.GetString("BtnCanc.Text");
							btnCanc.Click +=new EventHandler(annulla);

							frmHeader.Controls.Add(txtIntesta1);
							frmHeader.Controls.Add(txtIntesta2);
							frmHeader.Controls.Add(txtIntesta3);
							frmHeader.Controls.Add(lblMsg);
							frmHeader.Controls.Add(btnCanc);
							frmHeader.Controls.Add(btnSave);

							frmHeader.Width = 400;
							frmHeader.Height = 260;
							frmHeader.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
							frmHeader.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
							frmHeader.Location = new System.Drawing.Point(312,70);
							frmHeader.ControlBox = false;
							frmHeader.Text = resources.GetString("HeaderForm.Text");
							// Shows the on-screen keyboard as soon as the dialog loads.
							frmHeader.Load += new EventHandler(HeadingForm_Load);

							//Precarica i valori
							if (Engine.printer_header.Length > 0)
							{
								try
								{
									// The stored header keeps its lines separated by '@'. If it
									// has fewer than three parts, the index throws and the
									// remaining boxes stay empty.
									string[] arrHeader = Engine.printer_header.Split('@');
									txtIntesta1.Text = arrHeader[0];
									txtIntesta2.Text = arrHeader[1];
									txtIntesta3.Text = arrHeader[2];
								}
								catch (Exception)
								{}
							}

							//Utilizza il form creato a runtime come finestra di dialogo
							if (frmHeader.ShowDialog() == DialogResult.OK)
							{
								// Each line is centred in 32 characters: PadRight adds half the
								// free space and PadLeft adds the rest in front. For "ABC",
								// (32-3)/2+3 = 17 gives "ABC" plus 14 spaces, then PadLeft(32)
								// adds 15 spaces, so the odd space falls on the left. An empty
								// line becomes 32 spaces.
								Engine.printer_header = txtIntesta1.Text.PadRight((32-txtIntesta1.Text.Length)/2+txtIntesta1.Text.Length).PadLeft(32)
								                        + "@" + txtIntesta2.Text.PadRight((32-txtIntesta2.Text.Length)/2+txtIntesta2.Text.Length).PadLeft(32)
								                        + "@" + txtIntesta3.Text.PadRight((32-txtIntesta3.Text.Length)/2+txtIntesta3.Text.Length).PadLeft(32);
								// Single quotes are doubled so the value can sit inside the SQL
								// string literal.
								string headerValue = Engine.printer_header.Replace("'", "''");
								// SaveData's result is used as the affected row count: when the
								// update touched no row, the setting is inserted instead.
								if (Engine.DbService.SaveData("UPDATE zendedor_settings SET value='"+headerValue+"' where name='printer_header'") == 0)
								{
									Engine.DbService.SaveData("INSERT INTO zendedor_settings (name,value,type) VALUES ('printer_header','"+headerValue+"','zendedor')");
								}

							}
							// ShowDialog does not dispose the form, so it is disposed here. The
							// keyboard shown on load is then hidden.
							frmHeader.Dispose();
							Engine.HideKeyboard();
						}//End if access
					}
				}
			}
		}

        private void HeadingForm_Load(object sender, EventArgs e) {
            Engine.ShowKeyboard();
        }//End form load event

        /// <summary>
        /// The exact type test matches only a plain Button. FindForm returns the dialog, and
        /// setting its DialogResult ends ShowDialog.
        /// </summary>
        private void salva(object sender, EventArgs e) {
            if (sender.GetType() == typeof(Button)) {
                Button btn = (Button)sender;
                btn.FindForm().DialogResult = DialogResult.OK;
            }
        } //Salva dati form

        private void annulla(object sender, EventArgs e) {
            if (sender.GetType() == typeof(Button)) {
                Button btn = (Button)sender;
                btn.FindForm().DialogResult = DialogResult.Cancel;
            }
        } //Annulla dati form

        #region Browser methods

        /// <summary>
        /// True when the browser tab last asked Engine to show the on-screen keyboard;
        /// BtnKeyboard_Click reads it to decide whether to show or hide.
        /// </summary>
        bool keyboardshown = false;

        /// <summary>
        /// The 4 by 29 pixel caret fits inside the 30-pixel-high address box.
        /// </summary>
        private void TxtAddress_GotFocus(object sender, EventArgs e) {
            ShowCustomCaret(this.TxtAddress.Handle, 4, 29);
        }

        /// <summary>
        /// Records that the keyboard is shown. Refocusing raises GotFocus, which draws the custom
        /// caret.
        /// </summary>
        private void TxtAddress_Click(object sender, EventArgs e) {
            Engine.ShowKeyboard();
            keyboardshown = true;
            //Hack to show the caret!
            this.TxtAddress.Focus();
        }

        /// <summary>
        /// Enter navigates to the typed address and hides the keyboard; other keys just edit the
        /// box.
        /// </summary>
        private void TxtAddress_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode.Equals(Keys.Return)) {
                Navigate(this.TxtAddress.Text);
                Engine.HideKeyboard();
                keyboardshown = false;
            }
        }

        private void Navigate(String address) {
            if (String.IsNullOrEmpty(address)) return;
            if (address.Equals("about:blank")) return;
            if (!address.StartsWith("http://", StringComparison.OrdinalIgnoreCase) &&
                !address.StartsWith("https://", StringComparison.OrdinalIgnoreCase)) {
                address = "http://" + address;
            }
            try {
                WebBrowser.Navigate(new Uri(address));
            } catch (System.UriFormatException) {
                return;
            }
        }

        /// <summary>
        /// Keeps the address box in step with the page actually loaded, including redirects and
        /// back or forward moves.
        /// </summary>
        private void WebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e) {
            TxtAddress.Text = WebBrowser.Url.ToString();
        }

        private void BtnBack_Click(object sender, EventArgs e) {
            WebBrowser.GoBack();
        }

        private void BtnForw_Click(object sender, EventArgs e) {
            WebBrowser.GoForward();
        }

        private void BtnStop_Click(object sender, EventArgs e) {
            WebBrowser.Stop();
        }

        private void BtnRefresh_Click(object sender, EventArgs e) {
            WebBrowser.Refresh();
        }

        /// <summary>
        /// Shows or hides the on-screen keyboard, using keyboardshown as the current state.
        /// </summary>
        private void BtnKeyboard_Click(object sender, EventArgs e) {
            if (keyboardshown) {
                Engine.HideKeyboard();
                keyboardshown = false;
            } else {
                Engine.ShowKeyboard();
                keyboardshown = true;
            }
        }
        #endregion
    }
}
