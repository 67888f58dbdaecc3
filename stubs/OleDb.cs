// Stand-in for System.Data.OleDb, compiled into the program: Jet and Mono's OleDb do not run here.
// It holds only what the program calls and hands the work on to SQLite through Mono.Data.Sqlite,
// reading the file named by Data Source; each value is bound by its own .NET type.
namespace System.Data.OleDb
{
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

public enum OleDbType
{
	Integer,
	Double,
	DBDate,
	VarWChar
}

public class OleDbConnection
{
	private SqliteConnection sqlite;

	public string ConnectionString { get; set; }

	internal SqliteConnection Sqlite
	{
		get
		{
			if (this.sqlite == null)
			{
				DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
				builder.ConnectionString = this.ConnectionString;
				this.sqlite = new SqliteConnection("Data Source=" + builder["Data Source"] + ";FailIfMissing=True");
			}
			return this.sqlite;
		}
	}

	public void Open ()
	{
		this.Sqlite.Open();
	}

	public void Close ()
	{
		this.Sqlite.Close();
	}
}

public class OleDbParameter
{
	/// <summary>
	/// Only the source column is kept; the name, type and size arguments are ignored here, unlike
	/// System.Data.OleDb, whose OleDbParameter stores them as ParameterName, OleDbType and Size.
	/// </summary>
	public OleDbParameter (string name, OleDbType dataType, int size, string sourceColumn)
	{
		this.SourceColumn = sourceColumn;
	}

	public string SourceColumn { get; set; }
}

public class OleDbCommand
{
	public string CommandText { get; set; }

	public OleDbConnection Connection { get; set; }

	/// <summary>
	/// A plain list stands in for OleDbParameterCollection, so there is no lookup by parameter name
	/// here.
	/// </summary>
	public List<OleDbParameter> Parameters { get; } = new List<OleDbParameter>();

	internal static SqliteCommand ToSqlite (OleDbCommand command)
	{
		if (command == null)
		{
			return null;
		}
		SqliteCommand sqlite = new SqliteCommand(command.CommandText, command.Connection.Sqlite);
		foreach (OleDbParameter parameter in command.Parameters)
		{
			sqlite.Parameters.Add(new SqliteParameter { SourceColumn = parameter.SourceColumn });
		}
		return sqlite;
	}
}

public class OleDbDataAdapter
{
	public OleDbCommand SelectCommand { get; set; }

	public OleDbCommand InsertCommand { get; set; }

	public OleDbCommand UpdateCommand { get; set; }

	public OleDbCommand DeleteCommand { get; set; }

	public DataTableMappingCollection TableMappings { get; } = new DataTableMappingCollection();

	public int Fill (DataSet dataSet)
	{
		return this.Fill(dataSet, 0, 0, "Table");
	}

	public int Fill (DataSet dataSet, int startRecord, int maxRecords, string srcTable)
	{
		using (SqliteDataAdapter adapter = this.ToSqlite())
		{
			return adapter.Fill(dataSet, startRecord, maxRecords, srcTable);
		}
	}

	public int Update (DataSet dataSet)
	{
		using (SqliteDataAdapter adapter = this.ToSqlite())
		{
			return adapter.Update(dataSet);
		}
	}

	private SqliteDataAdapter ToSqlite ()
	{
		SqliteDataAdapter adapter = new SqliteDataAdapter();
		adapter.SelectCommand = OleDbCommand.ToSqlite(this.SelectCommand);
		adapter.InsertCommand = OleDbCommand.ToSqlite(this.InsertCommand);
		adapter.UpdateCommand = OleDbCommand.ToSqlite(this.UpdateCommand);
		adapter.DeleteCommand = OleDbCommand.ToSqlite(this.DeleteCommand);
		foreach (ICloneable mapping in this.TableMappings)
		{
			adapter.TableMappings.Add(mapping.Clone());
		}
		return adapter;
	}
}
}
