[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace kanji.Tests
{
using System;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;

// A fresh kanji.dbx from the shipped kanji.sql in a folder of its own, made the working folder as the program expects.
static class Database
{
	public static void Fresh ()
	{
		string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		Directory.CreateDirectory(dir);
		Environment.CurrentDirectory = dir;
		Execute(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kanji.sql")));
	}

	public static object Execute (string sql)
	{
		using (SqliteConnection connection = new SqliteConnection("Data Source=kanji.dbx"))
		{
			connection.Open();
			return new SqliteCommand(sql, connection).ExecuteScalar();
		}
	}
}

// The main window on a fresh kanji.dbx, driven through its own controls as a user does.
static class Screen
{
	public static DataForm3 Start (params string[] setup)
	{
		Database.Fresh();
		foreach (string sql in setup)
		{
			Database.Execute(sql);
		}
		DataForm3 form = new DataForm3();
		form.Show();
		return form;
	}

	public static void Click (Form form, string button)
	{
		((Button)form.Controls[button]).PerformClick();
	}

	public static void Type (Form form, string field, string text)
	{
		form.Controls[field].Focus();
		form.Controls[field].Text = text;
	}
}
}
