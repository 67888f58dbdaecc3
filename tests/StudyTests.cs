/*
 * Exercises the study side of the record form: drawing on the pad, clearing it, the mosaic hint,
 * revealing the answer, marking answers right or wrong, and the dictionary lookup. Mouse and
 * scroll events are delivered by calling the controls' protected On methods through reflection.
 * Results are read back from pixels, control state and t1.
 */
namespace kanji.Tests
{
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class StudyTests
{
	/// <summary>
	/// Finds the method by name among the runtime type's non-public instance methods and invokes it
	/// with the event arguments, as the control would on a real event.
	/// </summary>
	static void Raise (Control control, string handler, EventArgs e)
	{
		control.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
	}

	static Color Draw (DataForm3 form)
	{
		Control pad = form.Controls["Pict"];
		// A left-button drag along y = 50 from x = 20 to x = 80, so the sampled pixel at (50, 50)
		// lies midway along the stroke.
		Raise(pad, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 50, 0));
		Raise(pad, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 80, 50, 0));
		Raise(pad, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 80, 50, 0));
		return ((Bitmap)((PictureBox)pad).Image).GetPixel(50, 50);
	}

	[Fact]
	public void PadDrawsBlackStrokes ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Assert.Equal(Color.Black.ToArgb(), Draw(form).ToArgb());
		}
	}

	[Fact]
	public void ClearWhitensThePad ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Draw(form);
			Screen.Click(form, "ClearDrawingButton");
			Assert.Equal(Color.White.ToArgb(), ((Bitmap)((PictureBox)form.Controls["Pict"]).Image).GetPixel(50, 50).ToArgb());
		}
	}

	[Fact]
	public void LookShowsAndHidesTheAnswer ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Click(form, "ToggleAnswerButton");
			Assert.True(form.Controls["editgorio3"].Visible);
			Screen.Click(form, "ToggleAnswerButton");
			Assert.False(form.Controls["editgorio3"].Visible);
		}
	}

	[Fact]
	public void HintMosaicCellsFollowTheSlider ()
	{
		using (DataForm3 form = Screen.Start())
		{
			TrackBar slider = (TrackBar)form.Controls["GridSizeBar"];
			PictureBox hint = (PictureBox)form.Controls["Pict2"];
			slider.Value = 4;
			Raise(slider, "OnScroll", EventArgs.Empty);
			// Copied because the next scroll may redraw into the same bitmap, which would leave
			// nothing to compare against.
			Bitmap coarse = new Bitmap(hint.Image);
			slider.Value = 8;
			Raise(slider, "OnScroll", EventArgs.Empty);
			Bitmap fine = (Bitmap)hint.Image;
			// Cell size is the image size divided by the slider value, rounded: a 200-pixel width
			// at 8 gives 25, and x - x % 25 maps x = 37 to 25, the left edge of its cell, whose
			// colour every pixel in the cell must share.
			int width = (int)Math.Round(fine.Width / 8.0), height = (int)Math.Round(fine.Height / 8.0);
			bool differs = false;
			for (int y = 0; y < fine.Height; y++)
			{
				for (int x = 0; x < fine.Width; x++)
				{
					Assert.Equal(fine.GetPixel(x - x % width, y - y % height), fine.GetPixel(x, y));
					differs |= fine.GetPixel(x, y) != coarse.GetPixel(x, y);
				}
			}
			Assert.True(differs);
		}
	}

	[Fact]
	public void RightSavesCountsAndDateThenShowsNextQuestionClean ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Click(form, "ToggleAnswerButton");
			Draw(form);
			Screen.Click(form, "CorrectButton");
			// After one right answer on a fresh row, gorio5, gorio6 and gorio7 read 1 1 0; a wrong
			// answer gives 1 0 1 instead.
			Assert.Equal("1 1 0", Database.Execute("SELECT gorio5 || ' ' || gorio6 || ' ' || gorio7 FROM t1 WHERE gorio1 = 6"));
			Assert.Equal(0L, Database.Execute("SELECT count(*) FROM t1 WHERE gorio8 IS NOT NULL AND gorio1 <> 6"));
			DsAlpha reloaded = new DsAlpha();
			form.FillDataSet(reloaded);
			// Reading back through the form's own FillDataSet into a fresh DsAlpha checks that the
			// stored date returns as a DateTime; Find works because gorio1 is the primary key.
			Assert.IsType<DateTime>(reloaded.Tables["s1"].Rows.Find(6)["gorio8"]);
			Assert.Equal("かわであそぶ", form.Controls["editgorio2"].Text);
			Assert.False(form.Controls["editgorio3"].Visible);
			Assert.Equal(Color.White.ToArgb(), ((Bitmap)((PictureBox)form.Controls["Pict"]).Image).GetPixel(50, 50).ToArgb());
		}
	}

	[Fact]
	public void RightOnAnAddedRecordCountsFromBlank ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Click(form, "btnAdd");
			Screen.Type(form, "editgorio1", "11");
			Screen.Type(form, "editgorio4", "2");
			Screen.Click(form, "CorrectButton");
			// The blank counts of a new row are counted from zero, so one right answer gives 1 1.
			Assert.Equal("1 1", Database.Execute("SELECT gorio5 || ' ' || gorio6 FROM t1 WHERE gorio1 = 11"));
		}
	}

	[Fact]
	public void WrongSavesBatsuAndShowsNextQuestion ()
	{
		using (DataForm3 form = Screen.Start())
		{
			Screen.Click(form, "WrongButton");
			Assert.Equal("1 0 1", Database.Execute("SELECT gorio5 || ' ' || gorio6 || ' ' || gorio7 FROM t1 WHERE gorio1 = 6 AND gorio8 IS NOT NULL"));
			Assert.Equal("かわであそぶ", form.Controls["editgorio2"].Text);
		}
	}

	[Fact]
	public void DictionaryAsksTheBrowserForTheAnswer ()
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		// Console output is captured for the browser request and restored in finally even if the
		// form throws, so later tests write normally.
		try
		{
			using (DataForm3 form = Screen.Start())
			{
				Screen.Click(form, "DictionaryButton");
			}
		}
		finally
		{
			Console.SetOut(console);
		}
		// The request should carry the first record's answer in its MT= field.
		Assert.Contains("MT=新聞&", output.ToString());
	}
}
}
