/*
 * Runs a handwriting quiz form over rows of table s1, which come from a local Jet database through
 * a typed DsAlpha data set. Text boxes are bound to the current row of that data set, and a shared
 * currency manager, reached as BindingContext[objDsAlpha, "s1"], drives every navigation, edit and
 * position label. The user draws on a bitmap canvas, can reveal or pixelate the hidden answer
 * text, and then marks the answer correct or wrong. Marking bumps counters, stamps the time, moves
 * to the next row and writes pending changes back through the adapter. Loading and saving always
 * go through the same connection, which is opened and closed around each adapter call.
 */
namespace kanji
{
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

/// <summary>
/// A fixed-size form that is both the program's entry point and the only owner of the data set,
/// adapter, connection and drawing bitmaps. The event handlers share these fields, so they assume
/// Load has already created bmp and filled objDsAlpha before any button or mouse event arrives.
/// </summary>
public class DataForm3 : Form
{
private Button _btnCancelAll;
	
private Button _btnUpdate;
	
private Label _lblgorio1;
	
private Button _btnLoad;
	
private Label _lblgorio4;
	
private Label _lblgorio5;
	
private TextBox _editgorio1;
	
private DsAlpha _objDsAlpha;
	
private TextBox _editgorio2;
	
private TextBox _editgorio3;
	
private OleDbDataAdapter _OleDbDataAdapter1;
	
private TextBox _editgorio4;
	
private OleDbConnection _OleDbConnection1;
	
private OleDbCommand _OleDbInsertCommand1;
	
private OleDbCommand _OleDbSelectCommand1;
	
private TextBox _editgorio5;
	
private Button _DictionaryButton;
	
private Button _HintButton;
	
private Button _RecentQuestionsButton;
	
private PictureBox _Pict2;
	
private Button _WrongButton;
	
private OleDbCommand _OleDbUpdateCommand1;
	
private OleDbCommand _OleDbDeleteCommand1;
	
private Button _CorrectButton;
	
private PictureBox _Pict;
	
private Button _ClearDrawingButton;
	
private Button _ToggleAnswerButton;
	
private Button _btnCancel;
	
private Button _btnDelete;
	
private Button _btnAdd;
	
private Button _btnLast;
	
private Button _btnNavNext;
	
private Label _lblNavLocation;
	
private Button _btnNavPrev;
	
private Button _btnNavFirst;
	
private TextBox _editgorio9;
	
private TextBox _editgorio8;
	
private TextBox _editgorio7;
	
private Label _lblgorio6;
	
private TextBox _editgorio6;
	
private TrackBar _GridSizeBar;
	
private Label _lblgorio9;
	
private Label _lblgorio8;
	
private Label _lblgorio7;
	
/// <summary>
/// Designer container disposed in Dispose; InitializeComponent never adds anything to it, so it can
/// stay null.
/// </summary>
private IContainer components;
	
/// <summary>
/// True between MouseDown and MouseUp on Pict; only while it is set does MouseMove draw.
/// </summary>
private bool flagDown;
	
/// <summary>
/// Canvas bitmap for Pict, sized to Pict in the Load handler; grapClear and MouseMove draw into it
/// and then reassign it as Pict's image.
/// </summary>
private Bitmap bmp;
	
/// <summary>
/// Bitmap holding the plain answer text drawn by doHint, before pixelation; KanjiInit also creates
/// a blank one for Pict2.
/// </summary>
private Bitmap bmp2;
	
/// <summary>
/// Pixelated copy shown in Pict2; doHint disposes the previous one before replacing it.
/// </summary>
private Bitmap bmp3;
	
private Pen myPen;
	
/// <summary>
/// Graphics for bmp, recreated and disposed around each draw, because a Graphics from FromImage is
/// tied to one bitmap.
/// </summary>
private Graphics g;
	
private Graphics g2;
	
/// <summary>
/// Last mouse position on Pict; each MouseMove draws from (ix, iy) to the new point and then stores
/// that point here, so strokes join into one line.
/// </summary>
private int ix;
	
private int iy;
	
	/// <summary>
	/// Windows Forms, and the COM object created in DictionaryButton_Click, need a single-threaded
	/// apartment on the UI thread.
	/// </summary>
	[STAThread]
	public static void Main ()
	{
		Application.Run(new DataForm3());
	}

	public DataForm3 ()
	{
		// The Load handler is attached before the controls exist; it only runs once the form is
		// shown, after InitializeComponent has built everything it touches.
		Load += this.DataForm3_Load;
		this.InitializeComponent();
	}

	/// <summary>
	/// Disposes designer components only on explicit disposal; the bitmaps held in fields are not
	/// released here.
	/// </summary>
	protected override void Dispose (bool disposing)
	{
		if (disposing)
		{
			if (this.components != null)
			{
				this.components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Wrappers like this one only store the field. The Synchronized attribute locks the instance
	/// during assignment.
	/// </summary>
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

	internal virtual OleDbCommand OleDbInsertCommand1
	{
		get
		{
			return this._OleDbInsertCommand1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._OleDbInsertCommand1 = value;
		}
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

	internal virtual Button btnLoad
	{
		get
		{
			return this._btnLoad;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			// Control wrappers with handlers detach them from the old control before storing the
			// new one and attach them afterwards. Each assignment in InitializeComponent therefore
			// also wires that control's events, and a control is never left with two
			// subscriptions.
			if (this._btnLoad != null)
			{
				this._btnLoad.Click -= this.btnLoad_Click;
			}
			this._btnLoad = value;
			if (this._btnLoad != null)
			{
				this._btnLoad.Click += this.btnLoad_Click;
			}
		}
	}

	internal virtual Button btnUpdate
	{
		get
		{
			return this._btnUpdate;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._btnUpdate != null)
			{
				this._btnUpdate.Click -= this.btnUpdate_Click;
			}
			this._btnUpdate = value;
			if (this._btnUpdate != null)
			{
				this._btnUpdate.Click += this.btnUpdate_Click;
			}
		}
	}

	internal virtual Button btnCancelAll
	{
		get
		{
			return this._btnCancelAll;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._btnCancelAll != null)
			{
				this._btnCancelAll.Click -= this.btnCancelAll_Click;
			}
			this._btnCancelAll = value;
			if (this._btnCancelAll != null)
			{
				this._btnCancelAll.Click += this.btnCancelAll_Click;
			}
		}
	}

	internal virtual Label lblgorio1
	{
		get
		{
			return this._lblgorio1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._lblgorio1 = value;
		}
	}

	internal virtual Label lblgorio4
	{
		get
		{
			return this._lblgorio4;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._lblgorio4 = value;
		}
	}

	internal virtual Label lblgorio5
	{
		get
		{
			return this._lblgorio5;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._lblgorio5 = value;
		}
	}

	internal virtual TextBox editgorio1
	{
		get
		{
			return this._editgorio1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._editgorio1 = value;
		}
	}

	internal virtual TextBox editgorio2
	{
		get
		{
			return this._editgorio2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._editgorio2 = value;
		}
	}

	internal virtual TextBox editgorio3
	{
		get
		{
			return this._editgorio3;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._editgorio3 = value;
		}
	}

	internal virtual TextBox editgorio4
	{
		get
		{
			return this._editgorio4;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._editgorio4 = value;
		}
	}

	internal virtual TextBox editgorio5
	{
		get
		{
			return this._editgorio5;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._editgorio5 = value;
		}
	}

	internal virtual Label lblgorio6
	{
		get
		{
			return this._lblgorio6;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._lblgorio6 = value;
		}
	}

	internal virtual Label lblgorio7
	{
		get
		{
			return this._lblgorio7;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._lblgorio7 = value;
		}
	}

	internal virtual Label lblgorio8
	{
		get
		{
			return this._lblgorio8;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._lblgorio8 = value;
		}
	}

	internal virtual Label lblgorio9
	{
		get
		{
			return this._lblgorio9;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._lblgorio9 = value;
		}
	}

	internal virtual TextBox editgorio6
	{
		get
		{
			return this._editgorio6;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._editgorio6 = value;
		}
	}

	internal virtual TextBox editgorio7
	{
		get
		{
			return this._editgorio7;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._editgorio7 = value;
		}
	}

	internal virtual TextBox editgorio8
	{
		get
		{
			return this._editgorio8;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._editgorio8 = value;
		}
	}

	internal virtual TextBox editgorio9
	{
		get
		{
			return this._editgorio9;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._editgorio9 = value;
		}
	}

	internal virtual Button btnNavFirst
	{
		get
		{
			return this._btnNavFirst;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._btnNavFirst != null)
			{
				this._btnNavFirst.Click -= this.btnNavFirst_Click;
			}
			this._btnNavFirst = value;
			if (this._btnNavFirst != null)
			{
				this._btnNavFirst.Click += this.btnNavFirst_Click;
			}
		}
	}

	internal virtual Button btnNavPrev
	{
		get
		{
			return this._btnNavPrev;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._btnNavPrev != null)
			{
				this._btnNavPrev.Click -= this.btnNavPrev_Click;
			}
			this._btnNavPrev = value;
			if (this._btnNavPrev != null)
			{
				this._btnNavPrev.Click += this.btnNavPrev_Click;
			}
		}
	}

	internal virtual Label lblNavLocation
	{
		get
		{
			return this._lblNavLocation;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._lblNavLocation = value;
		}
	}

	internal virtual Button btnNavNext
	{
		get
		{
			return this._btnNavNext;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._btnNavNext != null)
			{
				this._btnNavNext.Click -= this.btnNavNext_Click;
			}
			this._btnNavNext = value;
			if (this._btnNavNext != null)
			{
				this._btnNavNext.Click += this.btnNavNext_Click;
			}
		}
	}

	internal virtual Button btnLast
	{
		get
		{
			return this._btnLast;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._btnLast != null)
			{
				this._btnLast.Click -= this.btnLast_Click;
			}
			this._btnLast = value;
			if (this._btnLast != null)
			{
				this._btnLast.Click += this.btnLast_Click;
			}
		}
	}

	internal virtual Button btnAdd
	{
		get
		{
			return this._btnAdd;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._btnAdd != null)
			{
				this._btnAdd.Click -= this.btnAdd_Click;
			}
			this._btnAdd = value;
			if (this._btnAdd != null)
			{
				this._btnAdd.Click += this.btnAdd_Click;
			}
		}
	}

	internal virtual Button btnDelete
	{
		get
		{
			return this._btnDelete;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._btnDelete != null)
			{
				this._btnDelete.Click -= this.btnDelete_Click;
			}
			this._btnDelete = value;
			if (this._btnDelete != null)
			{
				this._btnDelete.Click += this.btnDelete_Click;
			}
		}
	}

	internal virtual Button btnCancel
	{
		get
		{
			return this._btnCancel;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._btnCancel != null)
			{
				this._btnCancel.Click -= this.btnCancel_Click;
			}
			this._btnCancel = value;
			if (this._btnCancel != null)
			{
				this._btnCancel.Click += this.btnCancel_Click;
			}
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

	internal virtual Button ClearDrawingButton
	{
		get
		{
			return this._ClearDrawingButton;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._ClearDrawingButton != null)
			{
				this._ClearDrawingButton.Click -= this.ClearDrawingButton_Click;
			}
			this._ClearDrawingButton = value;
			if (this._ClearDrawingButton != null)
			{
				this._ClearDrawingButton.Click += this.ClearDrawingButton_Click;
			}
		}
	}

	internal virtual PictureBox Pict
	{
		get
		{
			return this._Pict;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			// All three mouse handlers move together with the PictureBox: MouseDown starts a
			// stroke, MouseMove draws and MouseUp ends it.
			if (this._Pict != null)
			{
				this._Pict.MouseMove -= this.Pict_MouseMove;
				this._Pict.MouseUp -= this.Pict_MouseUp;
				this._Pict.MouseDown -= this.Pict_MouseDown;
			}
			this._Pict = value;
			if (this._Pict != null)
			{
				this._Pict.MouseMove += this.Pict_MouseMove;
				this._Pict.MouseUp += this.Pict_MouseUp;
				this._Pict.MouseDown += this.Pict_MouseDown;
			}
		}
	}

	internal virtual Button CorrectButton
	{
		get
		{
			return this._CorrectButton;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._CorrectButton != null)
			{
				this._CorrectButton.Click -= this.CorrectButton_Click;
			}
			this._CorrectButton = value;
			if (this._CorrectButton != null)
			{
				this._CorrectButton.Click += this.CorrectButton_Click;
			}
		}
	}

	internal virtual OleDbCommand OleDbUpdateCommand1
	{
		get
		{
			return this._OleDbUpdateCommand1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._OleDbUpdateCommand1 = value;
		}
	}

	internal virtual OleDbCommand OleDbDeleteCommand1
	{
		get
		{
			return this._OleDbDeleteCommand1;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._OleDbDeleteCommand1 = value;
		}
	}

	internal virtual Button WrongButton
	{
		get
		{
			return this._WrongButton;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._WrongButton != null)
			{
				this._WrongButton.Click -= this.WrongButton_Click;
			}
			this._WrongButton = value;
			if (this._WrongButton != null)
			{
				this._WrongButton.Click += this.WrongButton_Click;
			}
		}
	}

	internal virtual PictureBox Pict2
	{
		get
		{
			return this._Pict2;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			this._Pict2 = value;
		}
	}

	internal virtual Button HintButton
	{
		get
		{
			return this._HintButton;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._HintButton != null)
			{
				this._HintButton.Click -= this.HintButton_Click;
			}
			this._HintButton = value;
			if (this._HintButton != null)
			{
				this._HintButton.Click += this.HintButton_Click;
			}
		}
	}

	internal virtual Button DictionaryButton
	{
		get
		{
			return this._DictionaryButton;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._DictionaryButton != null)
			{
				this._DictionaryButton.Click -= this.DictionaryButton_Click;
			}
			this._DictionaryButton = value;
			if (this._DictionaryButton != null)
			{
				this._DictionaryButton.Click += this.DictionaryButton_Click;
			}
		}
	}

	internal virtual TrackBar GridSizeBar
	{
		get
		{
			return this._GridSizeBar;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			// Only Scroll is wired, which fires when the user moves the slider. Each move redraws
			// the hint at the new cell count.
			if (this._GridSizeBar != null)
			{
				this._GridSizeBar.Scroll -= this.GridSizeBar_Scroll;
			}
			this._GridSizeBar = value;
			if (this._GridSizeBar != null)
			{
				this._GridSizeBar.Scroll += this.GridSizeBar_Scroll;
			}
		}
	}

	internal virtual Button RecentQuestionsButton
	{
		get
		{
			return this._RecentQuestionsButton;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		set
		{
			if (this._RecentQuestionsButton != null)
			{
				this._RecentQuestionsButton.Click -= this.RecentQuestionsButton_Click;
			}
			this._RecentQuestionsButton = value;
			if (this._RecentQuestionsButton != null)
			{
				this._RecentQuestionsButton.Click += this.RecentQuestionsButton_Click;
			}
		}
	}

	/// <summary>
	/// Builds all controls, the adapter commands and the bindings. Every assignment goes through
	/// the wrapper properties, so the event handlers get hooked up here as well.
	/// </summary>
	[DebuggerStepThrough]
	private void InitializeComponent ()
	{
		this.OleDbSelectCommand1 = new OleDbCommand();
		this.OleDbConnection1 = new OleDbConnection();
		this.OleDbInsertCommand1 = new OleDbCommand();
		this.OleDbDataAdapter1 = new OleDbDataAdapter();
		this.OleDbUpdateCommand1 = new OleDbCommand();
		this.OleDbDeleteCommand1 = new OleDbCommand();
		this.objDsAlpha = new DsAlpha();
		this.btnLoad = new Button();
		this.btnUpdate = new Button();
		this.btnCancelAll = new Button();
		this.lblgorio1 = new Label();
		this.lblgorio4 = new Label();
		this.lblgorio5 = new Label();
		this.editgorio1 = new TextBox();
		this.editgorio2 = new TextBox();
		this.editgorio3 = new TextBox();
		this.editgorio4 = new TextBox();
		this.editgorio5 = new TextBox();
		this.lblgorio6 = new Label();
		this.lblgorio7 = new Label();
		this.lblgorio8 = new Label();
		this.lblgorio9 = new Label();
		this.editgorio6 = new TextBox();
		this.editgorio7 = new TextBox();
		this.editgorio8 = new TextBox();
		this.editgorio9 = new TextBox();
		this.btnNavFirst = new Button();
		this.btnNavPrev = new Button();
		this.lblNavLocation = new Label();
		this.btnNavNext = new Button();
		this.btnLast = new Button();
		this.btnAdd = new Button();
		this.btnDelete = new Button();
		this.btnCancel = new Button();
		this.ToggleAnswerButton = new Button();
		this.ClearDrawingButton = new Button();
		this.Pict = new PictureBox();
		this.CorrectButton = new Button();
		this.WrongButton = new Button();
		this.Pict2 = new PictureBox();
		this.HintButton = new Button();
		this.DictionaryButton = new Button();
		this.GridSizeBar = new TrackBar();
		this.RecentQuestionsButton = new Button();
		((ISupportInitialize)this.objDsAlpha).BeginInit();
		((ISupportInitialize)this.GridSizeBar).BeginInit();
		// Layout is suspended so the many position and size changes below cause a single layout
		// pass at ResumeLayout.
		this.SuspendLayout();
		// The adapter reads all nine columns of s1; the table mapping below puts the result into
		// DsAlpha's s1 table.
		this.OleDbSelectCommand1.CommandText = "SELECT gorio1, gorio2, gorio3, gorio4, gorio5, gorio6, gorio7, gorio8, gorio9 FROM s1";
		this.OleDbSelectCommand1.Connection = this.OleDbConnection1;
		// The data source is a relative file name, so the database is looked up from the process's
		// current working directory.
		this.OleDbConnection1.ConnectionString = "Jet OLEDB:Global Partial Bulk Ops=2;Jet OLEDB:Registry Path=;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Database Password=;Data Source=\"kanji.dbx\";Password=;Jet OLEDB:Engine Type=5;Jet OLEDB:Global Bulk Transactions=1;Provider=\"Microsoft.Jet.OLEDB.4.0\";Jet OLEDB:System database=;Jet OLEDB:SFP=False;Extended Properties=;Mode=Share Deny None;Jet OLEDB:New Database Password=;Jet OLEDB:Create System Database=False;Jet OLEDB:Don\'t Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;User ID=Admin;Jet OLEDB:Encrypt Database=False";
		// OleDb uses positional ? placeholders, so the parameters below must be added in the same
		// order as the columns in this list.
		this.OleDbInsertCommand1.CommandText = "INSERT INTO s1(gorio1, gorio2, gorio3, gorio4, gorio5, gorio6, gorio7, gorio8, gorio9) VALUES (?, ?, ?, ?, ?, ?, ?, ?, ?)";
		this.OleDbInsertCommand1.Connection = this.OleDbConnection1;
		// Each parameter's last argument is the source column; during Update the adapter copies
		// that column's value from each inserted row into the parameter.
		this.OleDbInsertCommand1.Parameters.Add(new OleDbParameter("gorio1", OleDbType.Integer, 0, "gorio1"));
		this.OleDbInsertCommand1.Parameters.Add(new OleDbParameter("gorio2", OleDbType.VarWChar, 255, "gorio2"));
		this.OleDbInsertCommand1.Parameters.Add(new OleDbParameter("gorio3", OleDbType.VarWChar, 50, "gorio3"));
		this.OleDbInsertCommand1.Parameters.Add(new OleDbParameter("gorio4", OleDbType.Integer, 0, "gorio4"));
		this.OleDbInsertCommand1.Parameters.Add(new OleDbParameter("gorio5", OleDbType.Integer, 0, "gorio5"));
		this.OleDbInsertCommand1.Parameters.Add(new OleDbParameter("gorio6", OleDbType.Integer, 0, "gorio6"));
		this.OleDbInsertCommand1.Parameters.Add(new OleDbParameter("gorio7", OleDbType.Integer, 0, "gorio7"));
		this.OleDbInsertCommand1.Parameters.Add(new OleDbParameter("gorio8", OleDbType.DBDate, 0, "gorio8"));
		this.OleDbInsertCommand1.Parameters.Add(new OleDbParameter("gorio9", OleDbType.Double, 0, "gorio9"));
		this.OleDbDataAdapter1.InsertCommand = this.OleDbInsertCommand1;
		this.OleDbDataAdapter1.SelectCommand = this.OleDbSelectCommand1;
		// Fill names its first result set "Table"; this mapping redirects it to the typed table s1
		// so the bindings on "s1.*" see the rows.
		this.OleDbDataAdapter1.TableMappings.AddRange(new DataTableMapping[]
		{
			new DataTableMapping("Table", "s1", new DataColumnMapping[]
			{
				new DataColumnMapping("gorio1", "gorio1"),
				new DataColumnMapping("gorio2", "gorio2"),
				new DataColumnMapping("gorio3", "gorio3"),
				new DataColumnMapping("gorio4", "gorio4"),
				new DataColumnMapping("gorio5", "gorio5"),
				new DataColumnMapping("gorio6", "gorio6"),
				new DataColumnMapping("gorio7", "gorio7"),
				new DataColumnMapping("gorio8", "gorio8"),
				new DataColumnMapping("gorio9", "gorio9")
			})
		});
		this.OleDbDataAdapter1.UpdateCommand = this.OleDbUpdateCommand1;
		// The five placeholders are filled in order gorio5, gorio6, gorio7, gorio8 and then gorio1
		// for the WHERE clause, matching the parameter list that follows.
		this.OleDbUpdateCommand1.CommandText = "update t1 set gorio5 = ? ,gorio6 = ? ,gorio7 = ? ,gorio8 = ?  where gorio1 =? ;";
		this.OleDbUpdateCommand1.Connection = this.OleDbConnection1;
		this.OleDbUpdateCommand1.Parameters.Add(new OleDbParameter("gorio5", OleDbType.VarWChar, 0, "gorio5"));
		this.OleDbUpdateCommand1.Parameters.Add(new OleDbParameter("gorio6", OleDbType.VarWChar, 0, "gorio6"));
		this.OleDbUpdateCommand1.Parameters.Add(new OleDbParameter("gorio7", OleDbType.VarWChar, 0, "gorio7"));
		this.OleDbUpdateCommand1.Parameters.Add(new OleDbParameter("gorio8", OleDbType.VarWChar, 0, "gorio8"));
		this.OleDbUpdateCommand1.Parameters.Add(new OleDbParameter("gorio1", OleDbType.VarWChar, 0, "gorio1"));
		// The adapter runs this command for rows that are marked deleted, for example after
		// btnDelete_Click removes one.
		this.OleDbDataAdapter1.DeleteCommand = this.OleDbDeleteCommand1;
		this.OleDbDeleteCommand1.CommandText = "DELETE FROM t1 WHERE gorio1 = ?";
		this.OleDbDeleteCommand1.Connection = this.OleDbConnection1;
		this.OleDbDeleteCommand1.Parameters.Add(new OleDbParameter("gorio1", OleDbType.Integer, 0, "gorio1"));
		this.objDsAlpha.DataSetName = "DsAlpha";
		// The data set's locale decides how its string comparisons and sorting behave.
		this.objDsAlpha.Locale = new CultureInfo("ja-JP");
		this.btnLoad.Location = new Point(648, 168);
		this.btnLoad.Name = "btnLoad";
		this.btnLoad.Size = new Size(114, 23);
		this.btnLoad.TabIndex = 0;
		this.btnLoad.Text = "読み込み(&L)";
		this.btnUpdate.Location = new Point(648, 192);
		this.btnUpdate.Name = "btnUpdate";
		this.btnUpdate.Size = new Size(114, 23);
		this.btnUpdate.TabIndex = 1;
		this.btnUpdate.Text = "更新(&U)";
		this.btnCancelAll.Location = new Point(648, 216);
		this.btnCancelAll.Name = "btnCancelAll";
		this.btnCancelAll.Size = new Size(114, 23);
		this.btnCancelAll.TabIndex = 2;
		this.btnCancelAll.Text = "すべてキャンセル(&N)";
		this.lblgorio1.Location = new Point(488, 16);
		this.lblgorio1.Name = "lblgorio1";
		this.lblgorio1.Size = new Size(38, 23);
		this.lblgorio1.TabIndex = 3;
		this.lblgorio1.Text = "gorio1";
		this.lblgorio4.Location = new Point(488, 40);
		this.lblgorio4.Name = "lblgorio4";
		this.lblgorio4.Size = new Size(38, 23);
		this.lblgorio4.TabIndex = 6;
		this.lblgorio4.Text = "level";
		this.lblgorio5.Location = new Point(488, 64);
		this.lblgorio5.Name = "lblgorio5";
		this.lblgorio5.Size = new Size(38, 23);
		this.lblgorio5.TabIndex = 7;
		this.lblgorio5.Text = "kaisu";
		// Binding through objDsAlpha with member "s1.<column>" makes these text boxes share the
		// currency manager BindingContext[objDsAlpha, "s1"]. Moving Position there changes what
		// every bound box shows.
		this.editgorio1.DataBindings.Add(new Binding("Text", this.objDsAlpha, "s1.gorio1"));
		this.editgorio1.Location = new Point(528, 16);
		this.editgorio1.Name = "editgorio1";
		this.editgorio1.TabIndex = 8;
		this.editgorio1.Text = "";
		this.editgorio2.BorderStyle = BorderStyle.FixedSingle;
		this.editgorio2.DataBindings.Add(new Binding("Text", this.objDsAlpha, "s1.gorio2"));
		this.editgorio2.Font = new Font("ＭＳ Ｐ明朝", 24f, FontStyle.Regular, GraphicsUnit.Point, 128);
		this.editgorio2.Location = new Point(8, 8);
		this.editgorio2.Multiline = true;
		this.editgorio2.Name = "editgorio2";
		this.editgorio2.Size = new Size(280, 96);
		this.editgorio2.TabIndex = 9;
		this.editgorio2.Text = "";
		this.editgorio3.BorderStyle = BorderStyle.FixedSingle;
		this.editgorio3.DataBindings.Add(new Binding("Text", this.objDsAlpha, "s1.gorio3"));
		this.editgorio3.Font = new Font("ＭＳ Ｐ明朝", 36f, FontStyle.Regular, GraphicsUnit.Point, 128);
		this.editgorio3.Location = new Point(56, 112);
		this.editgorio3.Name = "editgorio3";
		this.editgorio3.Size = new Size(192, 55);
		this.editgorio3.TabIndex = 10;
		this.editgorio3.Text = "";
		this.editgorio3.TextAlign = HorizontalAlignment.Center;
		this.editgorio4.DataBindings.Add(new Binding("Text", this.objDsAlpha, "s1.gorio4"));
		this.editgorio4.Location = new Point(528, 40);
		this.editgorio4.Name = "editgorio4";
		this.editgorio4.TabIndex = 11;
		this.editgorio4.Text = "";
		this.editgorio5.DataBindings.Add(new Binding("Text", this.objDsAlpha, "s1.gorio5"));
		this.editgorio5.Location = new Point(528, 64);
		this.editgorio5.Name = "editgorio5";
		this.editgorio5.TabIndex = 12;
		this.editgorio5.Text = "";
		this.lblgorio6.Location = new Point(632, 16);
		this.lblgorio6.Name = "lblgorio6";
		this.lblgorio6.Size = new Size(42, 23);
		this.lblgorio6.TabIndex = 13;
		this.lblgorio6.Text = "maru";
		this.lblgorio7.Location = new Point(632, 48);
		this.lblgorio7.Name = "lblgorio7";
		this.lblgorio7.Size = new Size(42, 23);
		this.lblgorio7.TabIndex = 14;
		this.lblgorio7.Text = "batsu";
		this.lblgorio8.Location = new Point(632, 80);
		this.lblgorio8.Name = "lblgorio8";
		this.lblgorio8.Size = new Size(42, 23);
		this.lblgorio8.TabIndex = 15;
		this.lblgorio8.Text = "date";
		this.lblgorio9.Location = new Point(632, 112);
		this.lblgorio9.Name = "lblgorio9";
		this.lblgorio9.Size = new Size(42, 23);
		this.lblgorio9.TabIndex = 16;
		this.lblgorio9.Text = "rnd";
		this.editgorio6.DataBindings.Add(new Binding("Text", this.objDsAlpha, "s1.gorio6"));
		this.editgorio6.Location = new Point(680, 16);
		this.editgorio6.Name = "editgorio6";
		this.editgorio6.TabIndex = 17;
		this.editgorio6.Text = "";
		this.editgorio7.DataBindings.Add(new Binding("Text", this.objDsAlpha, "s1.gorio7"));
		this.editgorio7.Location = new Point(680, 48);
		this.editgorio7.Name = "editgorio7";
		this.editgorio7.TabIndex = 18;
		this.editgorio7.Text = "";
		this.editgorio8.DataBindings.Add(new Binding("Text", this.objDsAlpha, "s1.gorio8"));
		this.editgorio8.Location = new Point(680, 80);
		this.editgorio8.Name = "editgorio8";
		this.editgorio8.TabIndex = 19;
		this.editgorio8.Text = "";
		this.editgorio9.DataBindings.Add(new Binding("Text", this.objDsAlpha, "s1.gorio9"));
		this.editgorio9.Location = new Point(680, 112);
		this.editgorio9.Name = "editgorio9";
		this.editgorio9.TabIndex = 20;
		this.editgorio9.Text = "";
		this.btnNavFirst.Location = new Point(512, 248);
		this.btnNavFirst.Name = "btnNavFirst";
		this.btnNavFirst.Size = new Size(40, 23);
		this.btnNavFirst.TabIndex = 21;
		this.btnNavFirst.Text = "<<";
		this.btnNavPrev.Location = new Point(552, 248);
		this.btnNavPrev.Name = "btnNavPrev";
		this.btnNavPrev.Size = new Size(35, 23);
		this.btnNavPrev.TabIndex = 22;
		this.btnNavPrev.Text = "<";
		this.lblNavLocation.BackColor = Color.White;
		this.lblNavLocation.Location = new Point(592, 248);
		this.lblNavLocation.Name = "lblNavLocation";
		this.lblNavLocation.Size = new Size(95, 23);
		this.lblNavLocation.TabIndex = 23;
		this.lblNavLocation.Text = "レコードなし";
		this.lblNavLocation.TextAlign = ContentAlignment.MiddleCenter;
		this.btnNavNext.Location = new Point(688, 248);
		this.btnNavNext.Name = "btnNavNext";
		this.btnNavNext.Size = new Size(35, 23);
		this.btnNavNext.TabIndex = 24;
		this.btnNavNext.Text = ">";
		this.btnLast.Location = new Point(720, 248);
		this.btnLast.Name = "btnLast";
		this.btnLast.Size = new Size(40, 23);
		this.btnLast.TabIndex = 25;
		this.btnLast.Text = ">>";
		this.btnAdd.Location = new Point(496, 280);
		this.btnAdd.Name = "btnAdd";
		this.btnAdd.Size = new Size(84, 23);
		this.btnAdd.TabIndex = 26;
		this.btnAdd.Text = "追加(&A)";
		this.btnDelete.Location = new Point(592, 280);
		this.btnDelete.Name = "btnDelete";
		this.btnDelete.Size = new Size(84, 23);
		this.btnDelete.TabIndex = 27;
		this.btnDelete.Text = "削除(&D)";
		this.btnCancel.Location = new Point(680, 280);
		this.btnCancel.Name = "btnCancel";
		this.btnCancel.Size = new Size(84, 23);
		this.btnCancel.TabIndex = 28;
		this.btnCancel.Text = "キャンセル(&C)";
		this.ToggleAnswerButton.Location = new Point(312, 136);
		this.ToggleAnswerButton.Name = "ToggleAnswerButton";
		this.ToggleAnswerButton.Size = new Size(40, 32);
		this.ToggleAnswerButton.TabIndex = 34;
		this.ToggleAnswerButton.Text = "見る";
		this.ClearDrawingButton.Location = new Point(392, 416);
		this.ClearDrawingButton.Name = "ClearDrawingButton";
		this.ClearDrawingButton.Size = new Size(40, 32);
		this.ClearDrawingButton.TabIndex = 33;
		this.ClearDrawingButton.Text = "消去";
		this.Pict.BackColor = Color.White;
		this.Pict.BorderStyle = BorderStyle.FixedSingle;
		this.Pict.Location = new Point(8, 176);
		this.Pict.Name = "Pict";
		this.Pict.Size = new Size(376, 272);
		this.Pict.TabIndex = 32;
		this.Pict.TabStop = false;
		this.CorrectButton.Location = new Point(400, 280);
		this.CorrectButton.Name = "CorrectButton";
		this.CorrectButton.Size = new Size(48, 48);
		this.CorrectButton.TabIndex = 35;
		this.CorrectButton.Text = "○";
		this.WrongButton.Location = new Point(400, 336);
		this.WrongButton.Name = "WrongButton";
		this.WrongButton.Size = new Size(48, 48);
		this.WrongButton.TabIndex = 36;
		this.WrongButton.Text = "×";
		this.Pict2.BackColor = Color.White;
		this.Pict2.BorderStyle = BorderStyle.FixedSingle;
		this.Pict2.Location = new Point(296, 8);
		this.Pict2.Name = "Pict2";
		this.Pict2.Size = new Size(128, 64);
		this.Pict2.TabIndex = 37;
		this.Pict2.TabStop = false;
		this.HintButton.Location = new Point(368, 104);
		this.HintButton.Name = "HintButton";
		this.HintButton.Size = new Size(64, 24);
		this.HintButton.TabIndex = 38;
		this.HintButton.Text = "ヒント";
		// Starts hidden; the hint is reached through the slider, whose Scroll handler calls
		// doHint.
		this.HintButton.Visible = false;
		this.DictionaryButton.Location = new Point(264, 136);
		this.DictionaryButton.Name = "DictionaryButton";
		this.DictionaryButton.Size = new Size(40, 32);
		this.DictionaryButton.TabIndex = 40;
		this.DictionaryButton.Text = "辞書";
		// Range 4 to 40 is the number of cells per side used by doHint's pixelation grid.
		this.GridSizeBar.Location = new Point(296, 72);
		this.GridSizeBar.Maximum = 40;
		this.GridSizeBar.Minimum = 4;
		this.GridSizeBar.Name = "GridSizeBar";
		this.GridSizeBar.Size = new Size(128, 42);
		this.GridSizeBar.SmallChange = 2;
		this.GridSizeBar.TabIndex = 41;
		this.GridSizeBar.Value = 4;
		this.RecentQuestionsButton.Location = new Point(384, 136);
		this.RecentQuestionsButton.Name = "RecentQuestionsButton";
		this.RecentQuestionsButton.Size = new Size(64, 32);
		this.RecentQuestionsButton.TabIndex = 42;
		this.RecentQuestionsButton.Text = "ここ20問";
		this.AutoScaleBaseSize = new Size(5, 12);
		this.BackColor = Color.FromArgb(224, 224, 230);
		// The client area is 458 pixels wide, so the record and navigation controls placed at x =
		// 488 and beyond lie outside the visible part of this fixed-size form.
		this.ClientSize = new Size(458, 471);
		// Adding the controls to the form is what makes them draw; order here only sets z-order,
		// with earlier ones on top.
		this.Controls.Add(this.RecentQuestionsButton);
		this.Controls.Add(this.HintButton);
		this.Controls.Add(this.GridSizeBar);
		this.Controls.Add(this.DictionaryButton);
		this.Controls.Add(this.Pict2);
		this.Controls.Add(this.WrongButton);
		this.Controls.Add(this.CorrectButton);
		this.Controls.Add(this.ToggleAnswerButton);
		this.Controls.Add(this.ClearDrawingButton);
		this.Controls.Add(this.Pict);
		this.Controls.Add(this.btnLoad);
		this.Controls.Add(this.btnUpdate);
		this.Controls.Add(this.btnCancelAll);
		this.Controls.Add(this.lblgorio1);
		this.Controls.Add(this.lblgorio4);
		this.Controls.Add(this.lblgorio5);
		this.Controls.Add(this.editgorio1);
		this.Controls.Add(this.editgorio2);
		this.Controls.Add(this.editgorio3);
		this.Controls.Add(this.editgorio4);
		this.Controls.Add(this.editgorio5);
		this.Controls.Add(this.lblgorio6);
		this.Controls.Add(this.lblgorio7);
		this.Controls.Add(this.lblgorio8);
		this.Controls.Add(this.lblgorio9);
		this.Controls.Add(this.editgorio6);
		this.Controls.Add(this.editgorio7);
		this.Controls.Add(this.editgorio8);
		this.Controls.Add(this.editgorio9);
		this.Controls.Add(this.btnNavFirst);
		this.Controls.Add(this.btnNavPrev);
		this.Controls.Add(this.lblNavLocation);
		this.Controls.Add(this.btnNavNext);
		this.Controls.Add(this.btnLast);
		this.Controls.Add(this.btnAdd);
		this.Controls.Add(this.btnDelete);
		this.Controls.Add(this.btnCancel);
		this.FormBorderStyle = FormBorderStyle.FixedSingle;
		this.MaximizeBox = false;
		this.Name = "DataForm3";
		this.Text = "おとなのための「書いて覚える漢字がくしゅう」ソフト";
		((ISupportInitialize)this.objDsAlpha).EndInit();
		((ISupportInitialize)this.GridSizeBar).EndInit();
		// The false argument applies the suspended layout without forcing an immediate layout
		// pass.
		this.ResumeLayout(false);
	}

	/// <summary>
	/// Drops edits to the current row that have not been committed, then refreshes the position
	/// label.
	/// </summary>
	private void btnCancel_Click (object sender, EventArgs e)
	{
		// CancelCurrentEdit restores the bound row's values and pushes them back into the text
		// boxes.
		this.BindingContext[this.objDsAlpha, "s1"].CancelCurrentEdit();
		this.objDsAlpha_PositionChanged();
	}

	private void btnDelete_Click (object sender, EventArgs e)
	{
		// Without the count check, RemoveAt would run on an empty list.
		if (this.BindingContext[this.objDsAlpha, "s1"].Count > 0)
		{
			// The row is only marked deleted in the data set; the DELETE reaches the database on
			// the next UpdateDataSet.
			this.BindingContext[this.objDsAlpha, "s1"].RemoveAt(this.BindingContext[this.objDsAlpha, "s1"].Position);
			this.objDsAlpha_PositionChanged();
		}
	}

	private void btnAdd_Click (object sender, EventArgs e)
	{
		try
		{
			// The current edit is committed first, so typing on the current row is not lost when
			// AddNew moves to the new row.
			this.BindingContext[this.objDsAlpha, "s1"].EndCurrentEdit();
			this.BindingContext[this.objDsAlpha, "s1"].AddNew();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		this.objDsAlpha_PositionChanged();
	}

	private void btnUpdate_Click (object sender, EventArgs e)
	{
		try
		{
			// Moving focus to the button makes the focused bound text box validate and push its
			// text into the row before UpdateDataSet commits it.
			this.btnUpdate.Select();
			this.UpdateDataSet();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		this.objDsAlpha_PositionChanged();
	}

	/// <summary>
	/// Reload errors are shown rather than rethrown, and the label is refreshed either way.
	/// </summary>
	private void btnLoad_Click (object sender, EventArgs e)
	{
		try
		{
			this.LoadDataSet();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		this.objDsAlpha_PositionChanged();
	}

	private void btnNavFirst_Click (object sender, EventArgs e)
	{
		this.BindingContext[this.objDsAlpha, "s1"].Position = 0;
		this.objDsAlpha_PositionChanged();
	}

	/// <summary>
	/// The last index comes from the table's row count, not from the currency manager's count.
	/// </summary>
	private void btnLast_Click (object sender, EventArgs e)
	{
		this.BindingContext[this.objDsAlpha, "s1"].Position = this.objDsAlpha.Tables["s1"].Rows.Count - 1;
		this.objDsAlpha_PositionChanged();
	}

	/// <summary>
	/// The currency manager keeps Position inside the list, so pressing this on the first row
	/// leaves the position at 0.
	/// </summary>
	private void btnNavPrev_Click (object sender, EventArgs e)
	{
		this.BindingContext[this.objDsAlpha, "s1"].Position = this.BindingContext[this.objDsAlpha, "s1"].Position - 1;
		this.objDsAlpha_PositionChanged();
	}

	private void btnNavNext_Click (object sender, EventArgs e)
	{
		this.BindingContext[this.objDsAlpha, "s1"].Position = this.BindingContext[this.objDsAlpha, "s1"].Position + 1;
		this.objDsAlpha_PositionChanged();
	}

	/// <summary>
	/// Formats a 1-based "position / count" label; for example position 0 of 25 rows shows "1 /
	/// 25". With no rows the position is -1, which shows "0 / 0".
	/// </summary>
	private void objDsAlpha_PositionChanged ()
	{
		this.lblNavLocation.Text = (this.BindingContext[this.objDsAlpha, "s1"].Position + 1).ToString() + " / " + this.BindingContext[this.objDsAlpha, "s1"].Count.ToString();
	}

	/// <summary>
	/// Undoes every change since the last AcceptChanges across the whole data set, including added
	/// and deleted rows. The position label is not refreshed here.
	/// </summary>
	private void btnCancelAll_Click (object sender, EventArgs e)
	{
		this.objDsAlpha.RejectChanges();
	}

	/// <summary>
	/// Writes pending changes to the database and then makes them the data set's new baseline.
	/// Callers catch exceptions and show the message.
	/// </summary>
	public void UpdateDataSet ()
	{
		// Commits the row being edited, because otherwise its changes would not appear in
		// GetChanges.
		this.BindingContext[this.objDsAlpha, "s1"].EndCurrentEdit();
		// GetChanges returns null when there is nothing to save, and in that case nothing is
		// written.
		DsAlpha changedRows = (DsAlpha) this.objDsAlpha.GetChanges();
		if (changedRows != null)
		{
			try
			{
				this.UpdateDataSource(changedRows);
				// Merging the saved copy back brings any values the adapter changed on those rows
				// into the bound data set.
				this.objDsAlpha.Merge(changedRows);
				// AcceptChanges marks all rows unchanged, so the next GetChanges only picks up new
				// edits, and RejectChanges can no longer undo this save.
				this.objDsAlpha.AcceptChanges();
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
	}

	/// <summary>
	/// Fills a fresh data set and then copies it into objDsAlpha, so the existing bindings, which
	/// point at objDsAlpha, stay attached. A failed fill leaves the current data in place.
	/// </summary>
	public void LoadDataSet ()
	{
		DsAlpha dsAlpha = new DsAlpha();
		try
		{
			this.FillDataSet(dsAlpha);
		}
		catch (Exception ex)
		{
			throw ex;
		}
		try
		{
			// Clear comes before Merge; otherwise the loaded rows would be merged with the old
			// ones instead of replacing them.
			this.objDsAlpha.Clear();
			this.objDsAlpha.Merge(dsAlpha);
		}
		catch (Exception ex2)
		{
			throw ex2;
		}
	}

	/// <summary>
	/// The adapter picks its INSERT, UPDATE or DELETE command for each row from that row's state.
	/// </summary>
	public void UpdateDataSource (DsAlpha ChangedRows)
	{
		try
		{
			if (ChangedRows != null)
			{
				// The connection is opened explicitly and always closed in finally, even when
				// Update throws.
				this.OleDbConnection1.Open();
				this.OleDbDataAdapter1.Update(ChangedRows);
			}
		}
		catch (Exception ex)
		{
			throw ex;
		}
		finally
		{
			this.OleDbConnection1.Close();
		}
	}

	/// <summary>
	/// Fills the given data set from s1 with the shared connection, which is opened for the call
	/// and always closed afterwards.
	/// </summary>
	public void FillDataSet (DsAlpha dataSet)
	{
		// Constraints are off during the fill; turning them back on in finally checks the loaded
		// rows and throws if they break a constraint.
		dataSet.EnforceConstraints = false;
		try
		{
			this.OleDbConnection1.Open();
			this.OleDbDataAdapter1.Fill(dataSet);
		}
		catch (Exception ex)
		{
			throw ex;
		}
		finally
		{
			dataSet.EnforceConstraints = true;
			this.OleDbConnection1.Close();
		}
	}

	/// <summary>
	/// Starts a stroke at the press point; the first segment is drawn on the next MouseMove.
	/// </summary>
	private void Pict_MouseDown (object sender, MouseEventArgs e)
	{
		this.flagDown = true;
		this.ix = e.X;
		this.iy = e.Y;
	}

	/// <summary>
	/// Ends the stroke so later moves draw nothing until the next press.
	/// </summary>
	private void Pict_MouseUp (object sender, MouseEventArgs e)
	{
		this.flagDown = false;
		this.g.Dispose();
	}

	/// <summary>
	/// Drawing happens only while the button is held; each move adds one segment onto the
	/// persistent bitmap.
	/// </summary>
	private void Pict_MouseMove (object sender, MouseEventArgs e)
	{
		if (this.flagDown)
		{
			// Round caps and joins make short consecutive segments look like one smooth stroke;
			// the pen is created and disposed on every move.
			this.myPen = new Pen(Color.Black, 5f);
			this.myPen.EndCap = LineCap.Round;
			this.myPen.LineJoin = LineJoin.Round;
			this.g = Graphics.FromImage(this.bmp);
			this.g.DrawLine(this.myPen, this.ix, this.iy, e.X, e.Y);
			this.g.Dispose();
			this.myPen.Dispose();
			// Reassigning the image makes the PictureBox repaint with the newly drawn segment.
			this.Pict.Image = this.bmp;
			this.ix = e.X;
			this.iy = e.Y;
		}
	}

	/// <summary>
	/// Creates the canvas, resets the quiz view and then loads the table into objDsAlpha the same
	/// way LoadDataSet does.
	/// </summary>
	private void DataForm3_Load (object sender, EventArgs e)
	{
		// bmp has to exist before KanjiInit, whose grapClear draws into it.
		this.bmp = new Bitmap(this.Pict.Width, this.Pict.Height);
		// KanjiInit runs before the fill, so its position step acts on the still-empty table.
		this.KanjiInit();
		DsAlpha dsAlpha = new DsAlpha();
		try
		{
			this.FillDataSet(dsAlpha);
		}
		catch (Exception ex)
		{
			throw ex;
		}
		try
		{
			// Clearing and merging keeps the bindings made in InitializeComponent attached to the
			// same data set instance.
			this.objDsAlpha.Clear();
			this.objDsAlpha.Merge(dsAlpha);
		}
		catch (Exception ex2)
		{
			throw ex2;
		}
	}

	/// <summary>
	/// Shows or hides the answer box, which KanjiInit hides again for each new question.
	/// </summary>
	private void ToggleAnswerButton_Click (object sender, EventArgs e)
	{
		if (this.editgorio3.Visible)
		{
			this.editgorio3.Visible = false;
			return;
		}
		this.editgorio3.Visible = true;
	}

	private void ClearDrawingButton_Click (object sender, EventArgs e)
	{
		this.grapClear();
	}

	/// <summary>
	/// Paints the whole canvas white and reassigns it, so the previous drawing disappears.
	/// </summary>
	private void grapClear ()
	{
		this.g = Graphics.FromImage(this.bmp);
		this.g.Clear(Color.White);
		this.g.Dispose();
		this.Pict.Image = this.bmp;
	}

	/// <summary>
	/// Resets the view for the next question: it clears the canvas, hides the answer, advances one
	/// row and blanks the hint area.
	/// </summary>
	private void KanjiInit ()
	{
		this.grapClear();
		this.editgorio3.Visible = false;
		// Changing Position also ends the current edit on the row being left, so the counters set
		// just before become part of that row's changes.
		this.BindingContext[this.objDsAlpha, "s1"].Position = this.BindingContext[this.objDsAlpha, "s1"].Position + 1;
		this.objDsAlpha_PositionChanged();
		this.bmp2 = new Bitmap(this.Pict2.Width, this.Pict2.Height);
		// bmp3 is set to the same bitmap as bmp2, so the second clear below draws on that same
		// image. doHint later disposes this bitmap through bmp3.
		this.bmp3 = this.bmp2;
		this.g2 = Graphics.FromImage(this.bmp2);
		this.g2.Clear(Color.White);
		this.g2.Dispose();
		this.Pict2.Image = this.bmp2;
		this.g2 = Graphics.FromImage(this.bmp3);
		this.g2.Clear(Color.White);
		this.g2.Dispose();
		this.Pict2.Image = this.bmp3;
		this.Pict2.Visible = true;
		// The slider goes back to its minimum of 4 cells. Setting Value from code raises
		// ValueChanged, not Scroll, so this does not redraw the hint.
		this.GridSizeBar.Value = 4;
	}

	/// <summary>
	/// Records a correct answer: it raises gorio5 and gorio6 by one, stamps gorio8 and then moves
	/// on and saves.
	/// </summary>
	private void CorrectButton_Click (object sender, EventArgs e)
	{
		// Val reads the leading number of the text, and an empty box counts as 0; for example ""
		// becomes 1 and "7" becomes 8.
		this.editgorio5.Text = Conversions.ToString(Conversion.Val(this.editgorio5.Text) + 1);
		this.editgorio6.Text = Conversions.ToString(Conversion.Val(this.editgorio6.Text) + 1);
		// The current time is written as text in the current culture's format; the binding
		// converts it back to the column type when the box validates.
		this.editgorio8.Text = Conversions.ToString(DateAndTime.Now);
		// Validation pushes the three edited text boxes into the current row before KanjiInit
		// moves away from it.
		this.ValidateChildren();
		// Advancing happens before the save, so the position change commits the marked row and
		// UpdateDataSet sends it.
		this.KanjiInit();
		try
		{
			// A failed save is shown to the user; the rows stay changed in the data set and are
			// sent on the next save.
			this.UpdateDataSet();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		this.objDsAlpha_PositionChanged();
	}

	/// <summary>
	/// Same flow as CorrectButton_Click, but the second counter raised is gorio7.
	/// </summary>
	private void WrongButton_Click (object sender, EventArgs e)
	{
		this.editgorio5.Text = Conversions.ToString(Conversion.Val(this.editgorio5.Text) + 1);
		this.editgorio7.Text = Conversions.ToString(Conversion.Val(this.editgorio7.Text) + 1);
		this.editgorio8.Text = Conversions.ToString(DateAndTime.Now);
		this.ValidateChildren();
		this.KanjiInit();
		try
		{
			this.UpdateDataSet();
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		this.objDsAlpha_PositionChanged();
	}

	/// <summary>
	/// Draws the answer text into Pict2 and then replaces each grid cell with its average grey.
	/// Higher slider values mean smaller cells and a clearer hint.
	/// </summary>
	private void doHint ()
	{
		// A new bitmap is made for each call; the copy of it kept in bmp3 is what stays on screen,
		// and this one is disposed at the end.
		this.bmp2 = new Bitmap(this.Pict2.Width, this.Pict2.Height);
		this.g2 = Graphics.FromImage(this.bmp2);
		this.g2.Clear(Color.White);
		Font font = new Font("MS UI Gothic", 38f);
		// The text is drawn black on white from the top-left corner, so the pixel values range
		// from 0 for ink to 255 for background.
		this.g2.DrawString(this.editgorio3.Text, font, Brushes.Black, 0f, 0f);
		font.Dispose();
		this.Pict2.Image = this.bmp2;
		this.g2.Dispose();
		// The slider's range never goes below 4 in the shown code; the zero check falls back to 4
		// cells.
		int cells = this.GridSizeBar.Value;
		if (cells == 0)
		{
			cells = 4;
		}
		// Cell size is rounded from the box size; with Pict2 at 128 by 64 and 4 cells, each cell
		// is 32 by 16. With 40 cells, 3.2 rounds to 3 and 1.6 to 2, so the grid spans 120 pixels
		// across and the right-hand 8 columns keep the drawn text.
		int cellWidth = (int)Math.Round((double)this.Pict2.Width / cells);
		int cellHeight = (int)Math.Round((double)this.Pict2.Height / cells);
		// The bitmap replaced here is disposed first; after KanjiInit this is the blank bitmap it
		// created, which Pict2 no longer shows.
		this.bmp3.Dispose();
		this.bmp3 = new Bitmap(this.Pict2.Image);
		// For each cell, the red channel of its pixels is added up, averaged, and the cell is
		// filled with that grey.
		for (int row = 0; row <= cells - 1; row++)
		{
			for (int col = 0; col <= cells - 1; col++)
			{
				int shade = 0;
				for (int y = 0; y <= cellHeight - 1; y++)
				{
					for (int x = 0; x <= cellWidth - 1; x++)
					{
						// Cells that run past the bitmap edge, such as rows when 64 is not a
						// multiple of the cell height, are clipped so GetPixel and SetPixel stay
						// in bounds.
						if (col * cellWidth + x < this.Pict2.Width && row * cellHeight + y < this.Pict2.Height)
						{
							Color pixel = this.bmp3.GetPixel(col * cellWidth + x, row * cellHeight + y);
							shade += pixel.R;
						}
					}
				}
				// The sum is divided by the full cell area; for example a 32 by 16 cell with 128
				// pure-ink pixels and the rest white gives (384 × 255) / 512 ≈ 191.
				shade = (int)Math.Round((double)shade / (cellWidth * cellHeight));
				for (int y = 0; y <= cellHeight - 1; y++)
				{
					for (int x = 0; x <= cellWidth - 1; x++)
					{
						if (col * cellWidth + x < this.Pict2.Width && row * cellHeight + y < this.Pict2.Height)
						{
							// R, G and B all get the same average, so each cell is a flat grey.
							this.bmp3.SetPixel(col * cellWidth + x, row * cellHeight + y, Color.FromArgb(shade, shade, shade));
						}
					}
				}
			}
		}
		// The pixelated copy is shown, and the unpixelated bitmap is disposed since nothing
		// displays it any more.
		this.Pict2.Image = this.bmp3;
		this.bmp2.Dispose();
	}

	/// <summary>
	/// Makes the hint box visible and draws the hint at the current slider setting.
	/// </summary>
	private void HintButton_Click (object sender, EventArgs e)
	{
		this.Pict2.Visible = true;
		this.doHint();
	}

	/// <summary>
	/// Starts a browser through COM late binding and opens a dictionary search for the answer text.
	/// </summary>
	private void DictionaryButton_Click (object sender, EventArgs e)
	{
		// The object is created from its ProgID, so the call fails at run time if that COM class
		// is not registered.
		object browser = Interaction.CreateObject("InternetExplorer.application");
		LateBinding.LateSet(browser, null, "Visible", new object[]
		{
			true
		}, null);
		// The answer box's text is appended directly to the query string of the address passed to
		// Navigate.
		LateBinding.LateCall(browser, null, "Navigate", new object[]
		{
			"http://dictionary.goo.ne.jp/search.php?MT=" + this.editgorio3.Text + "&kind=jn"
		}, null, null);
	}

	/// <summary>
	/// Each user move of the slider redraws the hint with the new number of cells.
	/// </summary>
	private void GridSizeBar_Scroll (object sender, EventArgs e)
	{
		this.doHint();
	}

	/// <summary>
	/// Opens a separate QuizForm without blocking this one.
	/// </summary>
	private void RecentQuestionsButton_Click (object sender, EventArgs e)
	{
		new QuizForm().Show();
	}

}
}
