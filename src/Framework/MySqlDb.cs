using MySqlConnector;
using Zendedor.Interfaces;

namespace Zendedor.Framework
{
	/// <summary>
	/// The settings database on MariaDB or MySQL. The connection string comes from App.config; with
	/// UseAffectedRows left false an UPDATE reports the rows it matched, even unchanged ones.
	/// </summary>
	internal class MySqlDb : IDb
	{
		private readonly string connectionString;

		internal MySqlDb(string connectionString)
		{
			this.connectionString = connectionString;
		}

		public int SaveData(string sql)
		{
			using (MySqlConnection connection = new MySqlConnection(connectionString))
			using (MySqlCommand command = new MySqlCommand(sql, connection))
			{
				connection.Open();
				return command.ExecuteNonQuery();
			}
		}

		/// <summary>The value of a row of zendedor_settings, or null when there is none.</summary>
		internal string ReadSetting(string name)
		{
			using (MySqlConnection connection = new MySqlConnection(connectionString))
			using (MySqlCommand command = new MySqlCommand("SELECT value FROM zendedor_settings WHERE name=@name", connection))
			{
				command.Parameters.AddWithValue("@name", name);
				connection.Open();
				return (string)command.ExecuteScalar();
			}
		}
	}
}
