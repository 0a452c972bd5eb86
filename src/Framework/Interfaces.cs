using System.Windows.Forms;

namespace Zendedor.Interfaces
{
	/// <summary>
	/// A plugin of the shell: Engine puts its tab before the built-in tabs and lists it on the
	/// settings tab by its ToString.
	/// </summary>
	public interface IPlugin
	{
		/// <summary>The tab page the plugin shows in the shell.</summary>
		TabPage Tab { get; }

		/// <summary>Called each time the plugin's tab is selected.</summary>
		void TabEnter();

		/// <summary>Called when the plugin is tapped in the settings tab's list.</summary>
		void SetProperties();
	}

	/// <summary>
	/// The settings database.
	/// </summary>
	public interface IDb
	{
		/// <summary>Runs the statement and returns the number of rows it matched.</summary>
		int SaveData(string sql);
	}
}
