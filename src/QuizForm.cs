/*
 * Shows up to twenty of the most recently dated rows of t1: each row's gorio2 goes into the left
 * list and its gorio3 into a right list that starts hidden, and the one button shows or hides that
 * right list. InitializeComponent builds the connection, command, adapter and DataSet and lays out
 * the controls, and the Load handler then fills s1 and copies it into both lists. Every property
 * setter is synchronized, and only the ToggleAnswerButton setter does more than store.
 */
namespace kanji
{
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

public class QuizForm : Form
{
private OleDbConnection _OleDbConnection1;
	
private OleDbCommand _OleDbSelectCommand1;
	
private OleDbDataAdapter _OleDbDataAdapter1;
	
private DsAlpha _objDsAlpha;
	
private ListBox _QuestionList;
	
private ListBox _AnswerList;
	
private Button _ToggleAnswerButton;
	
	public QuizForm ()
	{
		// The handler is attached first, but Load only fires when the form is first shown, and by
		// then InitializeComponent has created the adapter and lists it uses.
		Load += this.QuizForm_Load;
		this.InitializeComponent();
	}

	internal virtual OleDbConnection OleDbConnection1
	{
		get
		{
			return this._OleDbConnection1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._OleDbConnection1 = value;
		}
	}

	internal virtual OleDbCommand OleDbSelectCommand1
	{
		get
		{
			return this._OleDbSelectCommand1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._OleDbSelectCommand1 = value;
		}
	}

	internal virtual OleDbDataAdapter OleDbDataAdapter1
	{
		get
		{
			return this._OleDbDataAdapter1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._OleDbDataAdapter1 = value;
		}
	}

	internal virtual DsAlpha objDsAlpha
	{
		get
		{
			return this._objDsAlpha;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._objDsAlpha = value;
		}
	}

	internal virtual ListBox QuestionList
	{
		get
		{
			return this._QuestionList;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._QuestionList = value;
		}
	}

	internal virtual ListBox AnswerList
	{
		get
		{
			return this._AnswerList;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._AnswerList = value;
		}
	}

	internal virtual Button ToggleAnswerButton
	{
		get
		{
			return this._ToggleAnswerButton;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			// Unhooking from the old button and hooking to the new keeps exactly one Click handler
			// on whichever button is current; the assignment in InitializeComponent is what wires
			// the click, and assigning null leaves none.
			if (this._ToggleAnswerButton != null)
			{
				this._ToggleAnswerButton.Click -= this.ToggleAnswerButton_Click;
			}
			this._ToggleAnswerButton = value;
			if (this._ToggleAnswerButton != null)
			{
				this._ToggleAnswerButton.Click += this.ToggleAnswerButton_Click;
			}
		}
	}

	private void InitializeComponent ()
	{
		this.OleDbConnection1 = new OleDbConnection();
		this.OleDbSelectCommand1 = new OleDbCommand();
		this.OleDbDataAdapter1 = new OleDbDataAdapter();
		this.objDsAlpha = new DsAlpha();
		this.QuestionList = new ListBox();
		this.AnswerList = new ListBox();
		this.ToggleAnswerButton = new Button();
		((ISupportInitialize)this.objDsAlpha).BeginInit();
		this.SuspendLayout();
		// The connection is never opened here; Fill opens it for the query and closes it again
		// because it found it closed.
		this.OleDbConnection1.ConnectionString = "Provider=\"Microsoft.Jet.OLEDB.4.0\";Data Source=\"kanji.dbx\"";
		// Undated rows are left out and the newest date comes first, so taking the first twenty
		// rows in Load gives the twenty latest practised.
		this.OleDbSelectCommand1.CommandText = "SELECT gorio1, gorio2, gorio3, gorio4, gorio5, gorio6, gorio7, gorio8, gorio9 FROM t1 WHERE gorio8 IS NOT NULL ORDER BY gorio8 DESC";
		this.OleDbSelectCommand1.Connection = this.OleDbConnection1;
		this.OleDbDataAdapter1.SelectCommand = this.OleDbSelectCommand1;
		this.objDsAlpha.DataSetName = "DsAlpha";
		this.QuestionList.Font = new Font("ＭＳ Ｐ明朝", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
		this.QuestionList.Location = new Point(8, 8);
		this.QuestionList.Name = "QuestionList";
		this.QuestionList.Size = new Size(280, 404);
		this.QuestionList.TabIndex = 0;
		this.AnswerList.Font = new Font("ＭＳ Ｐ明朝", 12f, FontStyle.Regular, GraphicsUnit.Point, 128);
		this.AnswerList.Location = new Point(296, 8);
		this.AnswerList.Name = "AnswerList";
		this.AnswerList.Size = new Size(104, 404);
		this.AnswerList.TabIndex = 1;
		// Answers stay concealed until the button is first pressed.
		this.AnswerList.Visible = false;
		this.ToggleAnswerButton.Location = new Point(8, 416);
		this.ToggleAnswerButton.Name = "ToggleAnswerButton";
		this.ToggleAnswerButton.Size = new Size(40, 32);
		this.ToggleAnswerButton.TabIndex = 2;
		this.ToggleAnswerButton.Text = "見る";
		this.AutoScaleBaseSize = new Size(5, 12);
		this.BackColor = Color.FromArgb(224, 224, 230);
		this.ClientSize = new Size(408, 456);
		this.Controls.Add(this.QuestionList);
		this.Controls.Add(this.AnswerList);
		this.Controls.Add(this.ToggleAnswerButton);
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.Name = "QuizForm";
		this.Text = "ここ20問";
		((ISupportInitialize)this.objDsAlpha).EndInit();
		this.ResumeLayout(false);
	}

	private void QuizForm_Load (object sender, EventArgs e)
	{
		// Reads at most 20 rows from record 0 into table s1: with 35 dated rows only the 20 newest
		// arrive, and with none both lists stay empty.
		this.OleDbDataAdapter1.Fill(this.objDsAlpha, 0, 20, "s1");
		foreach (DataRow row in this.objDsAlpha.Tables["s1"].Rows)
		{
			// Both lists get their item in the same pass, so index i of QuestionList and index i
			// of AnswerList come from the same row.
			this.QuestionList.Items.Add(row["gorio2"]);
			this.AnswerList.Items.Add(row["gorio3"]);
		}
	}

	private void ToggleAnswerButton_Click (object sender, EventArgs e)
	{
		// Each click flips the state, so a second click hides the answers again.
		this.AnswerList.Visible = !this.AnswerList.Visible;
	}

}
}
