/*
 * A grid form that maintains the AddLeaveCategory table. On load it fills the shared
 * dtLeaveCategoryLoad from the table, or with one blank placeholder row when the table is empty.
 * Add appends rows to that table, and Save sends the added and modified rows through
 * BOEmployeeDetails.spAddLeaveCategory, then reloads. Default hands out one shared instance until
 * that instance is closed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using MilaNo;
using ZalreTro.Properties;
using Utility;

namespace ZalreTro.HRAndPayroll
{
	public class FrmAddLeaveCategory : XtraForm
	{
		private SmartAccess.Data_File df = new SmartAccess.Data_File();

		private DevExpress.XtraEditors.SimpleButton btnExit;

		private DevExpress.XtraEditors.SimpleButton btnSave;

		/// <summary>
		/// The one table that Load, Add and Save all read and replace; the grid is rebound whenever
		/// it is replaced.
		/// </summary>
		private DataTable dtLeaveCategoryLoad = new DataTable();

		private DevExpress.XtraGrid.GridControl gc_LeaveCategory;

		private DevExpress.XtraGrid.Views.Grid.GridView Grid_ItemDetails;

		private DevExpress.XtraGrid.Columns.GridColumn ID;

		private DevExpress.XtraGrid.Columns.GridColumn Item_Name;

		private DevExpress.XtraGrid.Columns.GridColumn Extinct;

		private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

		private DevExpress.XtraEditors.SimpleButton btnAdd;

		private Label label1;

		private DevExpress.XtraGrid.Columns.GridColumn LeaveCount;

		private static FrmAddLeaveCategory defaultInstance;

		private IContainer components = null;

		public FrmAddLeaveCategory()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Creates the form lazily and reuses it; the FormClosed hook clears it so the next access
		/// builds a new form.
		/// </summary>
		public static FrmAddLeaveCategory Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = new FrmAddLeaveCategory();
					defaultInstance.FormClosed += defaultInstance_FormClosed;
				}
				return defaultInstance;
			}
		}

		private static void defaultInstance_FormClosed(object sender, FormClosedEventArgs e)
		{
			defaultInstance = null;
		}

		private void FrmAddLeaveCategory_Load(object sender, EventArgs e)
		{
			try
			{
				DataTable dtSaved = this.df.GetDataByCommandText("SELECT ID, LeaveCategory AS ItemName,LeaveCount,Extinct FROM [dbo].[AddLeaveCategory]");
				// An empty table yields a single placeholder row (ID 0, empty name, count 0, not
				// extinct), so the user has a row to type into.
				if (dtSaved.Rows.Count == 0)
				{
					this.dtLeaveCategoryLoad = this.df.GetDataByCommandText("SELECT 0 AS ID,'' AS ItemName,0 AS LeaveCount, Convert(bit,0) AS Extinct");
					this.gc_LeaveCategory.DataSource = this.dtLeaveCategoryLoad;
					// Focuses the last row and opens its editor so typing starts at once.
					this.Grid_ItemDetails.MoveLastVisible();
					this.Grid_ItemDetails.ShowEditor();
				}
				else
				{
					this.dtLeaveCategoryLoad = this.df.GetDataByCommandText("SELECT ID, LeaveCategory AS ItemName,LeaveCount,Extinct FROM [dbo].[AddLeaveCategory]");
					this.gc_LeaveCategory.DataSource = this.dtLeaveCategoryLoad;
				}
			}
			catch (Exception ex)
			{
				ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "FrmAddLeaveCategory : FrmAddLeaveCategory_Load", ex.Message);
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			try
			{
				// If rows were deleted down to zero, the placeholder is fetched again instead of
				// copying a focused row that no longer exists.
				if (this.dtLeaveCategoryLoad.Rows.Count == 0)
				{
					this.dtLeaveCategoryLoad = this.df.GetDataByCommandText("SELECT 0 AS ID,'' AS ItemName,0 AS LeaveCount, Convert(bit,0) AS Extinct");
					this.gc_LeaveCategory.DataSource = this.dtLeaveCategoryLoad;
					this.Grid_ItemDetails.MoveLastVisible();
					this.Grid_ItemDetails.ShowEditor();
				}
				else
				{
					// The new row gets ID 0 and copies the focused row, e.g. focused ("Casual",
					// 10, false) gives (0, "Casual", 10, false); Rows.Add marks it Added, so Save
					// inserts it.
					this.dtLeaveCategoryLoad.Rows.Add(new object[]
					{
						0,
						Convert.ToString(this.Grid_ItemDetails.GetFocusedRowCellValue(this.Grid_ItemDetails.Columns["ItemName"])),
						this.Grid_ItemDetails.GetFocusedRowCellValue(this.Grid_ItemDetails.Columns["LeaveCount"]),
						this.Grid_ItemDetails.GetFocusedRowCellValue(this.Grid_ItemDetails.Columns["Extinct"])
					});
					this.gc_LeaveCategory.DataSource = this.dtLeaveCategoryLoad;
					this.Grid_ItemDetails.MoveLastVisible();
					this.Grid_ItemDetails.ShowEditor();
				}
			}
			catch (Exception ex)
			{
				ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "FrmAddLeaveCategory : btnAdd_Click", ex.Message);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			try
			{
				// GetChanges returns null when no row has that state, which is why both tables are
				// null-checked below.
				DataTable dtInsert = this.dtLeaveCategoryLoad.GetChanges(DataRowState.Added);
				DataTable dtUpdate = this.dtLeaveCategoryLoad.GetChanges(DataRowState.Modified);
				DataTable dtSaved = this.df.GetDataByCommandText("SELECT ID, LeaveCategory AS ItemName,LeaveCount,Extinct FROM [dbo].[AddLeaveCategory]");
				// With nothing saved yet, every grid row is inserted, including the placeholder,
				// and no updates are sent.
				if (dtSaved.Rows.Count == 0)
				{
					dtInsert = this.dtLeaveCategoryLoad;
					dtUpdate = null;
				}
				if (dtInsert != null)
				{
					for (int num = 0; num < dtInsert.Rows.Count; num++)
					{
						// Convert.ToString turns a DBNull cell into an empty string before the
						// fallback is applied; Convert.ToInt16 throws on values outside
						// -32768..32767, which ends the loop in the catch below.
						DataTable dataTable = BOEmployeeDetails.spAddLeaveCategory("InsertLeaveCategory", CommonMethod.isnull(Convert.ToString(dtInsert.Rows[num]["ItemName"]), ""), Convert.ToInt16(CommonMethod.isnull(Convert.ToString(dtInsert.Rows[num]["LeaveCount"]), "0")), Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtInsert.Rows[num]["Extinct"]), "False")), Convert.ToInt16(CommonMethod.isnull(Convert.ToString(dtInsert.Rows[num]["ID"]), "0")));
					}
					// Shown once after all the rows are sent, not once per row.
					MessageBox.Show("LeaveCategory Saved Sucessfully..", "WinNest Alert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// dtUpdate was taken before this reload, so the update loop below still works
					// from the edits made before saving.
					this.dtLeaveCategoryLoad = this.df.GetDataByCommandText("SELECT ID, LeaveCategory AS ItemName,LeaveCount,Extinct FROM [dbo].[AddLeaveCategory]");
					this.gc_LeaveCategory.DataSource = this.dtLeaveCategoryLoad;
				}
				if (dtUpdate != null)
				{
					for (int num = 0; num < dtUpdate.Rows.Count; num++)
					{
						DataTable dataTable = BOEmployeeDetails.spAddLeaveCategory("UpdateLeaveCategory", CommonMethod.isnull(Convert.ToString(dtUpdate.Rows[num]["ItemName"]), ""), Convert.ToInt16(CommonMethod.isnull(Convert.ToString(dtUpdate.Rows[num]["LeaveCount"]), "0")), Convert.ToBoolean(CommonMethod.isnull(Convert.ToString(dtUpdate.Rows[num]["Extinct"]), "")), Convert.ToInt16(CommonMethod.isnull(Convert.ToString(dtUpdate.Rows[num]["ID"]), "")));
					}
					MessageBox.Show("LeaveCategory Update Sucessfully..", "WinNest Alert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					// Reloads so the grid shows the stored values and rows start unchanged again.
					this.dtLeaveCategoryLoad = this.df.GetDataByCommandText("SELECT ID, LeaveCategory AS ItemName,LeaveCount,Extinct FROM [dbo].[AddLeaveCategory]");
					this.gc_LeaveCategory.DataSource = this.dtLeaveCategoryLoad;
				}
			}
			catch (Exception ex)
			{
				// Calls that finished before the exception are not undone; only the message text
				// is logged.
				ErrorLog.WriteToFile(SmartAccess.Data_File.errorFile, "FrmAddLeaveCategory : btnSave_Click", ex.Message);
				MessageBox.Show("LeaveCategory not Saved Sucessfully..", "WinNest Alert", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column FieldNames match the SQL aliases (ID, ItemName, LeaveCount, Extinct), which
		/// both the binding and the Columns["..."] lookups in btnAdd_Click rely on.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FrmAddLeaveCategory));
			this.btnExit = new DevExpress.XtraEditors.SimpleButton();
			this.btnSave = new DevExpress.XtraEditors.SimpleButton();
			this.gc_LeaveCategory = new DevExpress.XtraGrid.GridControl();
			this.Grid_ItemDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.ID = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Item_Name = new DevExpress.XtraGrid.Columns.GridColumn();
			this.LeaveCount = new DevExpress.XtraGrid.Columns.GridColumn();
			this.Extinct = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
			this.label1 = new Label();
			((ISupportInitialize)this.gc_LeaveCategory).BeginInit();
			((ISupportInitialize)this.Grid_ItemDetails).BeginInit();
			((ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
			base.SuspendLayout();
			this.btnExit.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
			this.btnExit.Appearance.Options.UseFont = true;
			this.btnExit.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.btnExit.Cursor = Cursors.Hand;
			this.btnExit.Image = (Image)componentResourceManager.GetObject("btnExit.Image");
			this.btnExit.Location = new Point(304, 203);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(75, 33);
			this.btnExit.TabIndex = 95;
			this.btnExit.Text = "E&xit";
			this.btnExit.Click += this.btnExit_Click;
			this.btnSave.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
			this.btnSave.Appearance.Options.UseFont = true;
			this.btnSave.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.btnSave.Cursor = Cursors.Hand;
			this.btnSave.Image = (Image)componentResourceManager.GetObject("btnSave.Image");
			this.btnSave.Location = new Point(211, 203);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(75, 33);
			this.btnSave.TabIndex = 94;
			this.btnSave.Text = "&Save";
			this.btnSave.Click += this.btnSave_Click;
			this.gc_LeaveCategory.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
			this.gc_LeaveCategory.Location = new Point(23, 21);
			this.gc_LeaveCategory.LookAndFeel.SkinMaskColor = Color.FromArgb(235, 236, 239);
			this.gc_LeaveCategory.LookAndFeel.SkinName = "VS2010";
			this.gc_LeaveCategory.LookAndFeel.UseDefaultLookAndFeel = false;
			this.gc_LeaveCategory.MainView = this.Grid_ItemDetails;
			this.gc_LeaveCategory.Name = "gc_LeaveCategory";
			this.gc_LeaveCategory.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[]
			{
				this.repositoryItemCheckEdit1
			});
			this.gc_LeaveCategory.Size = new Size(473, 173);
			this.gc_LeaveCategory.TabIndex = 93;
			this.gc_LeaveCategory.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[]
			{
				this.Grid_ItemDetails
			});
			this.Grid_ItemDetails.Appearance.Empty.BackColor = Color.FromArgb(204, 204, 204);
			this.Grid_ItemDetails.Appearance.Empty.Font = new Font("Segoe UI", 8.25f);
			this.Grid_ItemDetails.Appearance.Empty.ForeColor = Color.Black;
			this.Grid_ItemDetails.Appearance.Empty.Options.UseBackColor = true;
			this.Grid_ItemDetails.Appearance.Empty.Options.UseFont = true;
			this.Grid_ItemDetails.Appearance.Empty.Options.UseForeColor = true;
			this.Grid_ItemDetails.Appearance.FocusedCell.BackColor = Color.FromArgb(174, 172, 173);
			this.Grid_ItemDetails.Appearance.FocusedCell.ForeColor = Color.Black;
			this.Grid_ItemDetails.Appearance.FocusedCell.Options.UseBackColor = true;
			this.Grid_ItemDetails.Appearance.FocusedCell.Options.UseForeColor = true;
			this.Grid_ItemDetails.Appearance.FocusedRow.BackColor = Color.FromArgb(174, 172, 173);
			this.Grid_ItemDetails.Appearance.FocusedRow.ForeColor = Color.Black;
			this.Grid_ItemDetails.Appearance.FocusedRow.Options.UseBackColor = true;
			this.Grid_ItemDetails.Appearance.FocusedRow.Options.UseForeColor = true;
			this.Grid_ItemDetails.Appearance.GroupFooter.BackColor = Color.FromArgb(204, 204, 204);
			this.Grid_ItemDetails.Appearance.GroupFooter.Options.UseBackColor = true;
			this.Grid_ItemDetails.Appearance.GroupPanel.BackColor = Color.FromArgb(204, 204, 204);
			this.Grid_ItemDetails.Appearance.GroupPanel.Options.UseBackColor = true;
			this.Grid_ItemDetails.Appearance.HeaderPanel.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
			this.Grid_ItemDetails.Appearance.HeaderPanel.ForeColor = Color.FromArgb(32, 32, 70);
			this.Grid_ItemDetails.Appearance.HeaderPanel.Options.UseFont = true;
			this.Grid_ItemDetails.Appearance.HeaderPanel.Options.UseForeColor = true;
			this.Grid_ItemDetails.Appearance.SelectedRow.BackColor = Color.FromArgb(174, 172, 173);
			this.Grid_ItemDetails.Appearance.SelectedRow.ForeColor = Color.Black;
			this.Grid_ItemDetails.Appearance.SelectedRow.Options.UseBackColor = true;
			this.Grid_ItemDetails.Appearance.SelectedRow.Options.UseForeColor = true;
			this.Grid_ItemDetails.Appearance.TopNewRow.BackColor = Color.FromArgb(174, 172, 173);
			this.Grid_ItemDetails.Appearance.TopNewRow.Options.UseBackColor = true;
			this.Grid_ItemDetails.Appearance.ViewCaption.BackColor = Color.FromArgb(32, 32, 70);
			this.Grid_ItemDetails.Appearance.ViewCaption.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
			this.Grid_ItemDetails.Appearance.ViewCaption.ForeColor = Color.White;
			this.Grid_ItemDetails.Appearance.ViewCaption.Options.UseBackColor = true;
			this.Grid_ItemDetails.Appearance.ViewCaption.Options.UseFont = true;
			this.Grid_ItemDetails.Appearance.ViewCaption.Options.UseForeColor = true;
			this.Grid_ItemDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
			{
				this.ID,
				this.Item_Name,
				this.LeaveCount,
				this.Extinct
			});
			this.Grid_ItemDetails.GridControl = this.gc_LeaveCategory;
			this.Grid_ItemDetails.Name = "Grid_ItemDetails";
			this.Grid_ItemDetails.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
			this.Grid_ItemDetails.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.True;
			this.Grid_ItemDetails.OptionsNavigation.EnterMoveNextColumn = true;
			this.Grid_ItemDetails.OptionsView.ShowGroupPanel = false;
			this.Grid_ItemDetails.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
			this.ID.Caption = "ID";
			this.ID.FieldName = "ID";
			this.ID.Name = "ID";
			this.ID.Visible = true;
			this.ID.VisibleIndex = 0;
			this.ID.Width = 56;
			this.Item_Name.Caption = "Leave Category";
			this.Item_Name.FieldName = "ItemName";
			this.Item_Name.Name = "Item_Name";
			this.Item_Name.OptionsColumn.AllowSize = false;
			this.Item_Name.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
			this.Item_Name.OptionsColumn.FixedWidth = true;
			this.Item_Name.Visible = true;
			this.Item_Name.VisibleIndex = 1;
			this.Item_Name.Width = 217;
			this.LeaveCount.Caption = "Leave Count";
			this.LeaveCount.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.LeaveCount.FieldName = "LeaveCount";
			this.LeaveCount.Name = "LeaveCount";
			this.LeaveCount.Visible = true;
			this.LeaveCount.VisibleIndex = 2;
			this.LeaveCount.Width = 292;
			this.Extinct.Caption = "Extinct";
			this.Extinct.ColumnEdit = this.repositoryItemCheckEdit1;
			this.Extinct.FieldName = "Extinct";
			this.Extinct.Name = "Extinct";
			this.Extinct.Visible = true;
			this.Extinct.VisibleIndex = 3;
			this.Extinct.Width = 63;
			this.repositoryItemCheckEdit1.AutoHeight = false;
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			this.btnAdd.Appearance.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
			this.btnAdd.Appearance.Options.UseFont = true;
			this.btnAdd.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this.btnAdd.Cursor = Cursors.Hand;
			this.btnAdd.Image = (Image)componentResourceManager.GetObject("btnAdd.Image");
			this.btnAdd.Location = new Point(118, 203);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(75, 33);
			this.btnAdd.TabIndex = 92;
			this.btnAdd.Text = "&Add";
			this.btnAdd.Click += this.btnAdd_Click;
			this.label1.AutoSize = true;
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label1.ForeColor = Color.FromArgb(32, 31, 53);
			this.label1.Location = new Point(26, 3);
			this.label1.Name = "label1";
			this.label1.Size = new Size(132, 17);
			this.label1.TabIndex = 96;
			this.label1.Text = "Add Leave Category";
			base.Appearance.BackColor = Color.FromArgb(28, 30, 32);
			base.Appearance.Options.UseBackColor = true;
			base.Appearance.Options.UseFont = true;
			base.AutoScaleDimensions = new SizeF(7f, 15f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.BackgroundImageLayoutStore = ImageLayout.Stretch;
			base.BackgroundImageStore = Resources.CommonBackgroundBig;
			base.ClientSize = new Size(524, 266);
			base.Controls.Add(this.label1);
			base.Controls.Add(this.btnExit);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.gc_LeaveCategory);
			base.Controls.Add(this.btnAdd);
			this.DoubleBuffered = true;
			this.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "FrmAddLeaveCategory";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Add Leave Category";
			base.Load += this.FrmAddLeaveCategory_Load;
			((ISupportInitialize)this.gc_LeaveCategory).EndInit();
			((ISupportInitialize)this.Grid_ItemDetails).EndInit();
			((ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
