/*
 * Checks what the record form and the recent-questions window show when first opened, with answers
 * hidden until the toggle is pressed.
 */
namespace kanji.Tests
{
using System.Windows.Forms;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsFirstQuestionWithAnswerHidden ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Assert.Equal("しんぶんをよむ", form.Controls["editgorio2"].Text);
			Assert.False(form.Controls["editgorio3"].Visible);
		}
	}

	[Fact]
	public void RecentListsLatestTwentyPractisedWithAnswersHiddenUntilShown ()
	{
		// Doubling t1 twice gives four copies of every row. Each row with gorio1 above 5 is then
		// dated gorio1 hours after a fixed time, so a higher gorio1 is newer, and the window
		// should list the twenty highest.
		using (DataForm3 form = Screen.Start(
			"INSERT INTO t1 (gorio2, gorio3) SELECT gorio2, gorio3 FROM t1; INSERT INTO t1 (gorio2, gorio3) SELECT gorio2, gorio3 FROM t1;",
			"UPDATE t1 SET gorio8 = datetime('2026-12-01', '+' || gorio1 || ' hours') WHERE gorio1 > 5"))
		{
			Screen.Click(form, "RecentQuestionsButton");
			using (Form recent = Application.OpenForms["QuizForm"])
			{
				ListBox questions = (ListBox)recent.Controls["QuestionList"];
				ListBox answers = (ListBox)recent.Controls["AnswerList"];
				Assert.Equal(20, questions.Items.Count);
				Assert.Equal("こころをこめる", questions.Items[0]);
				Assert.Equal("やまにのぼる", questions.Items[19]);
				Assert.Equal("心", answers.Items[0]);
				Assert.False(answers.Visible);
				Screen.Click(recent, "ToggleAnswerButton");
				Assert.True(answers.Visible);
			}
		}
	}
}
}
