/*
 * Drives the record form through Screen by clicking and typing into named controls. It then checks
 * the "position / count" label, the fields on screen and, through Database.Execute, the t1 table
 * itself. Screen.Start opens a form over ten undated rows after running any SQL it is given, and
 * each test disposes the form.
 */
namespace kanji.Tests
{
using Xunit;

public class DataFormTests
{
	[Fact]
	public void NavigationMovesTheRecordAndShowsPosition ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Click(form, "btnNavNext");
			Assert.Equal("2 / 10", form.Controls["lblNavLocation"].Text);
			// The first record shown has gorio1 6, and this is the one after it.
			Assert.Equal("かわであそぶ", form.Controls["editgorio2"].Text);
			Screen.Click(form, "btnLast");
			Assert.Equal("10 / 10", form.Controls["lblNavLocation"].Text);
			Screen.Click(form, "btnNavPrev");
			Assert.Equal("9 / 10", form.Controls["lblNavLocation"].Text);
			Screen.Click(form, "btnNavFirst");
			Assert.Equal("1 / 10", form.Controls["lblNavLocation"].Text);
			Assert.Equal("しんぶんをよむ", form.Controls["editgorio2"].Text);
		}
	}

	[Fact]
	public void LoadRereadsTheDatabase ()
	{
		using (DataForm3 form = Screen.Start())
		{
			// The change goes straight to the database, so the form only shows it after btnLoad
			// reads t1 again.
			Database.Execute("UPDATE t1 SET gorio2 = 'よみなおす' WHERE gorio1 = 6");
			Screen.Click(form, "btnLoad");
			Assert.Equal("よみなおす", form.Controls["editgorio2"].Text);
		}
	}

	[Fact]
	public void UpdateSavesTypedCountsOnly ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Type(form, "editgorio5", "3");
			Screen.Click(form, "btnUpdate");
			// Integer results come back as long, hence 3L rather than 3.
			Assert.Equal(3L, Database.Execute("SELECT gorio5 FROM t1 WHERE gorio1 = 6"));
			// A plain update writes the typed count but stamps no date on any row.
			Assert.Equal(0L, Database.Execute("SELECT count(*) FROM t1 WHERE gorio8 IS NOT NULL"));
		}
	}

	[Fact]
	public void AddedRecordIsInsertedOnUpdate ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Click(form, "btnAdd");
			Screen.Type(form, "editgorio1", "11");
			Screen.Type(form, "editgorio2", "ふじさんにのぼる");
			// The answer field starts hidden, so it is shown before typing into it.
			Screen.Click(form, "ToggleAnswerButton");
			Screen.Type(form, "editgorio3", "富士山");
			Screen.Click(form, "btnUpdate");
			Assert.Equal("ふじさんにのぼる 富士山", Database.Execute("SELECT gorio2 || ' ' || gorio3 FROM t1 WHERE gorio1 = 11 AND gorio8 IS NULL"));
		}
	}

	[Fact]
	public void DeletedRecordIsRemovedOnUpdate ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Click(form, "btnDelete");
			// Deleting the first of ten records leaves nine and stays on position 1.
			Assert.Equal("1 / 9", form.Controls["lblNavLocation"].Text);
			Screen.Click(form, "btnUpdate");
			Assert.Equal(0L, Database.Execute("SELECT count(*) FROM t1 WHERE gorio1 = 6"));
			Assert.Equal(9L, Database.Execute("SELECT count(*) FROM t1 WHERE gorio8 IS NULL"));
		}
	}

	[Fact]
	public void DeleteOnEmptyListDoesNothing ()
	{
		using (DataForm3 form = Screen.Start("DELETE FROM t1"))
		{
			Screen.Click(form, "btnDelete");
			// With no rows the delete is ignored and the label reads 0 / 0.
			Assert.Equal("0 / 0", form.Controls["lblNavLocation"].Text);
		}
	}

	[Fact]
	public void CancelAllDropsUnsavedChanges ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Click(form, "btnDelete");
			Screen.Click(form, "btnCancelAll");
			Screen.Click(form, "btnUpdate");
			// Cancel all brings the deleted row back before the update, so all ten rows remain.
			Assert.Equal(10L, Database.Execute("SELECT count(*) FROM t1"));
		}
	}

	[Fact]
	public void CancelDropsTheNewRecord ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Click(form, "btnAdd");
			Screen.Type(form, "editgorio1", "11");
			Screen.Click(form, "btnCancel");
			// Dropping the pending new row leaves the last of the original ten current.
			Assert.Equal("10 / 10", form.Controls["lblNavLocation"].Text);
			Screen.Click(form, "btnUpdate");
			Assert.Equal(10L, Database.Execute("SELECT count(*) FROM t1"));
		}
	}
}
}
