using System;
using System.IO;
using Microsoft.Data.Sqlite;

namespace Welririx.Core.Data
{
	/// <summary>
	/// The one connection to the configured SQLite database file, which stands in for the suite's
	/// database server. An empty database is given the schema embedded in this library.
	/// Values always travel as parameters @p0, @p1, ...
	/// </summary>
	internal static class Database
	{
		internal const long RESULT_DATABASEERROR = 28013;

		private static string s_File;
		private static SqliteConnection s_Connection;

		internal static void Open(string file)
		{
			if (s_Connection != null)
			{
				s_Connection.Dispose();
				s_Connection = null;
			}
			s_File = file;
		}

		private static SqliteConnection Connection
		{
			get
			{
				if (s_Connection == null)
				{
					if (s_File == null)
					{
						throw new InvalidOperationException("No configuration names the database file.");
					}
					SqliteConnection connection = new SqliteConnection("Data Source=" + s_File);
					connection.Open();
					s_Connection = connection;
					if (Convert.ToInt64(Scalar("SELECT COUNT(*) FROM sqlite_master")) == 0)
					{
						using (Stream stream = typeof(Database).Assembly.GetManifestResourceStream("Welririx.Core.Data.Schema.sql"))
						using (StreamReader reader = new StreamReader(stream))
						{
							Command(reader.ReadToEnd()).ExecuteNonQuery();
						}
					}
				}
				return s_Connection;
			}
		}

		internal static SqliteCommand Command(string sql, params object[] values)
		{
			SqliteCommand command = Connection.CreateCommand();
			command.CommandText = sql;
			for (int index = 0; index < values.Length; index++)
			{
				command.Parameters.AddWithValue("@p" + index, values[index] ?? DBNull.Value);
			}
			return command;
		}

		internal static object Scalar(string sql, params object[] values)
		{
			using (SqliteCommand command = Command(sql, values))
			{
				return command.ExecuteScalar();
			}
		}

		/// <summary>Runs a statement; a statement that the database refuses gives an error result.</summary>
		internal static Result Execute(string sql, out int rowCount, params object[] values)
		{
			rowCount = 0;
			try
			{
				using (SqliteCommand command = Command(sql, values))
				{
					rowCount = command.ExecuteNonQuery();
				}
				return Result.Success;
			}
			catch (SqliteException exception)
			{
				return new Result(RESULT_DATABASEERROR, ResultSeverity.Error, exception);
			}
		}

		internal static void Read(string sql, object[] values, Action<SqliteDataReader> readRow)
		{
			using (SqliteCommand command = Command(sql, values))
			using (SqliteDataReader reader = command.ExecuteReader())
			{
				while (reader.Read())
				{
					readRow(reader);
				}
			}
		}

		/// <summary>Draws the next key from a key generator table (ZEQ_...).</summary>
		internal static int NextKey(string refTable)
		{
			return Convert.ToInt32(Scalar("INSERT INTO " + refTable + " DEFAULT VALUES; SELECT last_insert_rowid();"));
		}

		internal static string Quote(string name)
		{
			return "\"" + name.Replace("\"", "\"\"") + "\"";
		}
	}
}
