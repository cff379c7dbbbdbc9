/*
 * Main window of a money tracker that keeps categories, currencies, dated income and expense
 * records and a one-row settings table in one DataSet, read from and written to the XML file
 * gpdata.gpa beside the executable. The constructor loads the file, fills the goods and money
 * lists and applies the settings. It asks for a password when one is set, then loads the records
 * of the current period into arrOrdders, sorts them and shows them in listView1. The add, edit and
 * delete paths change the DataTable row, the matching Order in arrOrdders and the spent and rest
 * of the affected currency together, then redraw the list and the balance panel. Settings and
 * column widths go back into the settings row, and the whole DataSet is written to the file when
 * the form closes.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Reflection;
using System.Globalization;

namespace MobileMoneyManager
{
	/// <summary>
	/// The form owns both the data and the view state: the DataTables, the lists built from them,
	/// and the period and sort state that paging and sorting change.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		
		
		
		/// <summary>
		/// Columns of TableSettings, whose first row holds every setting. Code reads and writes
		/// Rows[0] directly, so the table needs that row before any of these are used. Defaults
		/// given in InitializeComponent include 30 for the day count, -1 for the sort and 58, 94
		/// and 69 for the column widths.
		/// </summary>
		protected System.Data.DataColumn dataColumnSettingsLastMoneyId;
		protected System.Data.DataColumn dataColumnSettingsLastGoodsId;
		protected System.Data.DataColumn dataColumnSettingsDayCountInList;
		protected System.Data.DataColumn dataColumnSettingsBalansMoneyId;
		protected System.Data.DataColumn dataColumnSettingsSortBy;
		/// <summary>
		/// col1 to col3 hold the list column widths in pixels, copied from the list before each
		/// write of the file.
		/// </summary>
		protected System.Data.DataColumn dataColumnSettingsLVCol1;
		protected System.Data.DataColumn dataColumnSettingsLVCol2;
		protected System.Data.DataColumn dataColumnSettingsLVCol3;
		/// <summary>
		/// enable_comments, enable_touch_pad and is_password are ints without defaults; the
		/// constructor treats an empty value as 1 for the first two, and only the text "1" turns
		/// the password check on.
		/// </summary>
		protected System.Data.DataColumn dataColumnSettingsEnableComments;
		protected System.Data.DataColumn dataColumnSettingsEnableTouchPad;
		protected System.Data.DataColumn dataColumnSettingsPassword;
		protected System.Data.DataColumn dataColumnSettingsIsPassword;
		/// <summary>
		/// Columns of TableOrders: order_id is a read-only auto-increment primary key, and goods_id
		/// and money_id hold ids from the other two tables. is_income, not the sign of amount,
		/// decides whether an amount adds to or is taken from a balance.
		/// </summary>
		protected System.Data.DataColumn dataColumnOrdersId;
		protected System.Data.DataColumn dataColumnOrdersDate;
		protected System.Data.DataColumn dataColumnOrdersGoodsId;
		protected System.Data.DataColumn dataColumnOrderAmount;
		protected System.Data.DataColumn dataColumnOrdersMoneyId;
		protected System.Data.DataColumn dataColumnOrdersIsIncome;
		protected System.Data.DataColumn dataColumnOrdersComments;
		/// <summary>
		/// Small icons for the list rows; LoadListView uses index 1 for income rows and index 2 for
		/// expense rows.
		/// </summary>
		private System.Windows.Forms.ImageList imageListWithStar;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemConfig;
		private System.Windows.Forms.MenuItem menuItemReport;
		/// <summary>
		/// The four tables are joined to dataSetMyMoney in the constructor, after
		/// InitializeComponent and before the file is read.
		/// </summary>
		protected System.Data.DataTable dataTableGoods;
		protected System.Data.DataTable dataTableOrders;
		protected System.Data.DataTable dataTableMoney;
		protected System.Data.DataTable dataTableSettings;
		/// <summary>
		/// goods_id auto-increments from the default seed 0, so the first category gets id 0;
		/// is_deleted is a string column defaulting to "False" and is read back with
		/// Convert.ToBoolean.
		/// </summary>
		protected System.Data.DataColumn dataColumnGoodsId;
		protected System.Data.DataColumn dataColumnGoodsName;
		protected System.Data.DataColumn dataColumnGoodsIsDeleted;
		/// <summary>
		/// money_id also starts at 0; the name column carries a unique constraint, and spent and
		/// rest are doubles that the code rounds to two places whenever it writes them.
		/// </summary>
		protected System.Data.DataColumn dataColumnMoneyId;
		protected System.Data.DataColumn dataColumnMoneyName;
		protected System.Data.DataColumn dataColumnMoneyIsActive;
		protected System.Data.DataColumn dataColumnMoneyIsDeleted;
		protected System.Data.DataColumn dataColumnMoneySpent;
		protected System.Data.DataColumn dataColumnMoneyRest;
		public System.Data.DataSet dataSetMyMoney;
		/// <summary>
		/// Each toolbar action has a normal picture (suffix 1) and a pressed one (suffix 2) at the
		/// same spot; delete and edit also have a suffix-3 picture shown while no row is selected.
		/// Only the suffix-1 boxes get mouse handlers, and swapping visibility gives the press
		/// effect.
		/// </summary>
		private System.Windows.Forms.PictureBox pictureBoxAddOrder1;
		private System.Windows.Forms.PictureBox pictureBoxAddOrder2;
		private System.Windows.Forms.PictureBox pictureBoxDel1;
		private System.Windows.Forms.PictureBox pictureBoxDel2;
		private System.Windows.Forms.PictureBox pictureBoxDel3;
		private System.Windows.Forms.PictureBox pictureBoxEdit1;
		private System.Windows.Forms.PictureBox pictureBoxEdit2;
		private System.Windows.Forms.PictureBox pictureBoxEdit3;
		private System.Windows.Forms.PictureBox pictureBoxConf1;
		private System.Windows.Forms.PictureBox pictureBoxConf2;
		private System.Windows.Forms.PictureBox pictureBoxReport1;
		private System.Windows.Forms.PictureBox pictureBoxReport2;
		private System.Windows.Forms.MenuItem menuItemNew;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemDel;
		private System.Windows.Forms.MenuItem menuItemSep1;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.MenuItem menuItemAbout;
		/// <summary>
		/// Docked at the top with a height of 40, it forms the coloured strip behind the toolbar
		/// pictures; the list starts at y 40 below it.
		/// </summary>
		private System.Windows.Forms.Splitter splitter1;
		

		private System.ComponentModel.IContainer components=null;

		/// <summary>
		/// Releases the component container only on an explicit dispose, not from a finalizer, then
		/// lets the base form release its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItemFile = new System.Windows.Forms.MenuItem();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.menuItemDel = new System.Windows.Forms.MenuItem();
			this.menuItemSep1 = new System.Windows.Forms.MenuItem();
			this.menuItemExit = new System.Windows.Forms.MenuItem();
			this.menuItemReport = new System.Windows.Forms.MenuItem();
			this.menuItemConfig = new System.Windows.Forms.MenuItem();
			this.menuItemHelp = new System.Windows.Forms.MenuItem();
			this.menuItemAbout = new System.Windows.Forms.MenuItem();
			this.imageListWithStar = new System.Windows.Forms.ImageList();
			this.dataSetMyMoney = new System.Data.DataSet();
			this.dataTableGoods = new System.Data.DataTable();
			this.dataColumnGoodsId = new System.Data.DataColumn();
			this.dataColumnGoodsName = new System.Data.DataColumn();
			this.dataColumnGoodsIsDeleted = new System.Data.DataColumn();
			this.dataTableMoney = new System.Data.DataTable();
			this.dataColumnMoneyId = new System.Data.DataColumn();
			this.dataColumnMoneyName = new System.Data.DataColumn();
			this.dataColumnMoneyIsActive = new System.Data.DataColumn();
			this.dataColumnMoneyIsDeleted = new System.Data.DataColumn();
			this.dataColumnMoneySpent = new System.Data.DataColumn();
			this.dataColumnMoneyRest = new System.Data.DataColumn();
			this.dataTableOrders = new System.Data.DataTable();
			this.dataColumnOrdersId = new System.Data.DataColumn();
			this.dataColumnOrdersDate = new System.Data.DataColumn();
			this.dataColumnOrdersGoodsId = new System.Data.DataColumn();
			this.dataColumnOrderAmount = new System.Data.DataColumn();
			this.dataColumnOrdersMoneyId = new System.Data.DataColumn();
			this.dataColumnOrdersIsIncome = new System.Data.DataColumn();
			this.dataColumnOrdersComments = new System.Data.DataColumn();
			this.dataTableSettings = new System.Data.DataTable();
			this.dataColumnSettingsLastMoneyId = new System.Data.DataColumn();
			this.dataColumnSettingsLastGoodsId = new System.Data.DataColumn();
			this.dataColumnSettingsDayCountInList = new System.Data.DataColumn();
			this.dataColumnSettingsBalansMoneyId = new System.Data.DataColumn();
			this.dataColumnSettingsSortBy = new System.Data.DataColumn();
			this.dataColumnSettingsLVCol1 = new System.Data.DataColumn();
			this.dataColumnSettingsLVCol2 = new System.Data.DataColumn();
			this.dataColumnSettingsLVCol3 = new System.Data.DataColumn();
			this.dataColumnSettingsEnableComments = new System.Data.DataColumn();
			this.dataColumnSettingsEnableTouchPad = new System.Data.DataColumn();
			this.dataColumnSettingsPassword = new System.Data.DataColumn();
			this.dataColumnSettingsIsPassword = new System.Data.DataColumn();
			this.pictureBoxAddOrder1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxAddOrder2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxDel1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxDel2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxDel3 = new System.Windows.Forms.PictureBox();
			this.pictureBoxEdit1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxEdit2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxEdit3 = new System.Windows.Forms.PictureBox();
			this.pictureBoxConf1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxConf2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxReport1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxReport2 = new System.Windows.Forms.PictureBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItemPeriodBack = new System.Windows.Forms.MenuItem();
			this.menuItemPeriodNext = new System.Windows.Forms.MenuItem();
			this.btnCalc = new System.Windows.Forms.Button();
			this.pnlBalance = new System.Windows.Forms.Panel();
			this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAmount = new System.Windows.Forms.ColumnHeader();
			this.listView1 = new System.Windows.Forms.ListView();
			((System.ComponentModel.ISupportInitialize)(this.dataSetMyMoney)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableGoods)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMoney)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableSettings)).BeginInit();
			this.SuspendLayout();
			//
			// mainMenu1
			//
			this.mainMenu1.MenuItems.Add(this.menuItemFile);
			this.mainMenu1.MenuItems.Add(this.menuItemReport);
			this.mainMenu1.MenuItems.Add(this.menuItemConfig);
			this.mainMenu1.MenuItems.Add(this.menuItemHelp);
			//
			// menuItemFile
			//
			this.menuItemFile.MenuItems.Add(this.menuItemNew);
			this.menuItemFile.MenuItems.Add(this.menuItemEdit);
			this.menuItemFile.MenuItems.Add(this.menuItemDel);
			this.menuItemFile.MenuItems.Add(this.menuItemSep1);
			this.menuItemFile.MenuItems.Add(this.menuItemExit);
			this.menuItemFile.Text = "Файл";
			//
			// menuItemNew
			//
			this.menuItemNew.Text = "Новая";
			this.menuItemNew.Click += new System.EventHandler(this.menuItemNew_Click);
			//
			// menuItemEdit
			//
			this.menuItemEdit.Text = "Редактирование";
			this.menuItemEdit.Click += new System.EventHandler(this.menuItemEdit_Click);
			//
			// menuItemDel
			//
			this.menuItemDel.Text = "Удаление";
			this.menuItemDel.Click += new System.EventHandler(this.menuItemDel_Click);
			//
			// menuItemSep1
			//
			this.menuItemSep1.Text = "-";
			//
			// menuItemExit
			//
			this.menuItemExit.Text = "Выход";
			this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
			//
			// menuItemReport
			//
			this.menuItemReport.Text = "Отчет";
			this.menuItemReport.Click += new System.EventHandler(this.menuItemReport_Click);
			//
			// menuItemConfig
			//
			this.menuItemConfig.Text = "Конфиг";
			this.menuItemConfig.Click += new System.EventHandler(this.menuItemConfig_Click);
			//
			// menuItemHelp
			//
			this.menuItemHelp.MenuItems.Add(this.menuItemAbout);
			this.menuItemHelp.Text = "?";
			//
			// menuItemAbout
			//
			this.menuItemAbout.Text = "О программе";
			this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
			//
			// imageListWithStar
			//
			this.imageListWithStar.Images.Clear();
			this.imageListWithStar.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource"))));
			this.imageListWithStar.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource1"))));
			this.imageListWithStar.Images.Add(((System.Drawing.Icon)(resources.GetObject("resource2"))));
			//
			// dataSetMyMoney
			//
			this.dataSetMyMoney.DataSetName = "NewDataSet";
			this.dataSetMyMoney.Namespace = "";
			this.dataSetMyMoney.Prefix = "";
			this.dataSetMyMoney.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			//
			// dataTableGoods
			//
			this.dataTableGoods.Columns.AddRange(new System.Data.DataColumn[] {
																				  this.dataColumnGoodsId,
																				  this.dataColumnGoodsName,
																				  this.dataColumnGoodsIsDeleted});
			this.dataTableGoods.Constraints.AddRange(new System.Data.Constraint[] {
																					  new System.Data.UniqueConstraint("Constraint1", new string[] {
																																						   "goods_id"}, true)});
			this.dataTableGoods.DisplayExpression = "";
			this.dataTableGoods.Prefix = "";
			this.dataTableGoods.PrimaryKey = new System.Data.DataColumn[] {
																			  this.dataColumnGoodsId};
			this.dataTableGoods.TableName = "TableGoods";
			//
			// dataColumnGoodsId
			//
			this.dataColumnGoodsId.AllowDBNull = false;
			this.dataColumnGoodsId.AutoIncrement = true;
			this.dataColumnGoodsId.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnGoodsId.ColumnName = "goods_id";
			this.dataColumnGoodsId.DataType = typeof(int);
			this.dataColumnGoodsId.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnGoodsId.Expression = "";
			this.dataColumnGoodsId.Prefix = "";
			this.dataColumnGoodsId.ReadOnly = true;
			//
			// dataColumnGoodsName
			//
			this.dataColumnGoodsName.AllowDBNull = false;
			this.dataColumnGoodsName.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnGoodsName.ColumnName = "name";
			this.dataColumnGoodsName.DataType = typeof(string);
			this.dataColumnGoodsName.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnGoodsName.Expression = "";
			this.dataColumnGoodsName.Prefix = "";
			//
			// dataColumnGoodsIsDeleted
			//
			this.dataColumnGoodsIsDeleted.AllowDBNull = false;
			this.dataColumnGoodsIsDeleted.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnGoodsIsDeleted.ColumnName = "is_deleted";
			this.dataColumnGoodsIsDeleted.DataType = typeof(string);
			this.dataColumnGoodsIsDeleted.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnGoodsIsDeleted.DefaultValue = "False";
			this.dataColumnGoodsIsDeleted.Expression = "";
			this.dataColumnGoodsIsDeleted.Prefix = "";
			//
			// dataTableMoney
			//
			this.dataTableMoney.Columns.AddRange(new System.Data.DataColumn[] {
																				  this.dataColumnMoneyId,
																				  this.dataColumnMoneyName,
																				  this.dataColumnMoneyIsActive,
																				  this.dataColumnMoneyIsDeleted,
																				  this.dataColumnMoneySpent,
																				  this.dataColumnMoneyRest});
			this.dataTableMoney.Constraints.AddRange(new System.Data.Constraint[] {
																					  new System.Data.UniqueConstraint("Constraint1", new string[] {
																																						   "money_id"}, true),
																					  new System.Data.UniqueConstraint("Constraint2", new string[] {
																																						   "name"}, false)});
			this.dataTableMoney.DisplayExpression = "";
			this.dataTableMoney.Prefix = "";
			this.dataTableMoney.PrimaryKey = new System.Data.DataColumn[] {
																			  this.dataColumnMoneyId};
			this.dataTableMoney.TableName = "TableMoney";
			//
			// dataColumnMoneyId
			//
			this.dataColumnMoneyId.AllowDBNull = false;
			this.dataColumnMoneyId.AutoIncrement = true;
			this.dataColumnMoneyId.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnMoneyId.ColumnName = "money_id";
			this.dataColumnMoneyId.DataType = typeof(int);
			this.dataColumnMoneyId.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnMoneyId.Expression = "";
			this.dataColumnMoneyId.Prefix = "";
			this.dataColumnMoneyId.ReadOnly = true;
			//
			// dataColumnMoneyName
			//
			this.dataColumnMoneyName.AllowDBNull = false;
			this.dataColumnMoneyName.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnMoneyName.ColumnName = "name";
			this.dataColumnMoneyName.DataType = typeof(string);
			this.dataColumnMoneyName.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnMoneyName.Expression = "";
			this.dataColumnMoneyName.Prefix = "";
			//
			// dataColumnMoneyIsActive
			//
			this.dataColumnMoneyIsActive.AllowDBNull = false;
			this.dataColumnMoneyIsActive.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnMoneyIsActive.ColumnName = "is_active";
			this.dataColumnMoneyIsActive.DataType = typeof(bool);
			this.dataColumnMoneyIsActive.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnMoneyIsActive.DefaultValue = true;
			this.dataColumnMoneyIsActive.Expression = "";
			this.dataColumnMoneyIsActive.Prefix = "";
			//
			// dataColumnMoneyIsDeleted
			//
			this.dataColumnMoneyIsDeleted.AllowDBNull = false;
			this.dataColumnMoneyIsDeleted.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnMoneyIsDeleted.ColumnName = "is_deleted";
			this.dataColumnMoneyIsDeleted.DataType = typeof(bool);
			this.dataColumnMoneyIsDeleted.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnMoneyIsDeleted.DefaultValue = false;
			this.dataColumnMoneyIsDeleted.Expression = "";
			this.dataColumnMoneyIsDeleted.Prefix = "";
			//
			// dataColumnMoneySpent
			//
			this.dataColumnMoneySpent.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnMoneySpent.ColumnName = "spent";
			this.dataColumnMoneySpent.DataType = typeof(double);
			this.dataColumnMoneySpent.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnMoneySpent.DefaultValue = ((double)(0));
			this.dataColumnMoneySpent.Expression = "";
			this.dataColumnMoneySpent.Prefix = "";
			//
			// dataColumnMoneyRest
			//
			this.dataColumnMoneyRest.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnMoneyRest.ColumnName = "rest";
			this.dataColumnMoneyRest.DataType = typeof(double);
			this.dataColumnMoneyRest.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnMoneyRest.DefaultValue = ((double)(0));
			this.dataColumnMoneyRest.Expression = "";
			this.dataColumnMoneyRest.Prefix = "";
			//
			// dataTableOrders
			//
			this.dataTableOrders.Columns.AddRange(new System.Data.DataColumn[] {
																				   this.dataColumnOrdersId,
																				   this.dataColumnOrdersDate,
																				   this.dataColumnOrdersGoodsId,
																				   this.dataColumnOrderAmount,
																				   this.dataColumnOrdersMoneyId,
																				   this.dataColumnOrdersIsIncome,
																				   this.dataColumnOrdersComments});
			this.dataTableOrders.Constraints.AddRange(new System.Data.Constraint[] {
																					   new System.Data.UniqueConstraint("Constraint1", new string[] {
																																						"order_id"}, true)});
			this.dataTableOrders.DisplayExpression = "";
			this.dataTableOrders.Prefix = "";
			this.dataTableOrders.PrimaryKey = new System.Data.DataColumn[] {
																			   this.dataColumnOrdersId};
			this.dataTableOrders.TableName = "TableOrders";
			//
			// dataColumnOrdersId
			//
			this.dataColumnOrdersId.AllowDBNull = false;
			this.dataColumnOrdersId.AutoIncrement = true;
			this.dataColumnOrdersId.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnOrdersId.ColumnName = "order_id";
			this.dataColumnOrdersId.DataType = typeof(int);
			this.dataColumnOrdersId.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnOrdersId.Expression = "";
			this.dataColumnOrdersId.Prefix = "";
			this.dataColumnOrdersId.ReadOnly = true;
			//
			// dataColumnOrdersDate
			//
			this.dataColumnOrdersDate.AllowDBNull = false;
			this.dataColumnOrdersDate.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnOrdersDate.ColumnName = "date";
			this.dataColumnOrdersDate.DataType = typeof(System.DateTime);
			this.dataColumnOrdersDate.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnOrdersDate.Expression = "";
			this.dataColumnOrdersDate.Prefix = "";
			//
			// dataColumnOrdersGoodsId
			//
			this.dataColumnOrdersGoodsId.AllowDBNull = false;
			this.dataColumnOrdersGoodsId.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnOrdersGoodsId.ColumnName = "goods_id";
			this.dataColumnOrdersGoodsId.DataType = typeof(int);
			this.dataColumnOrdersGoodsId.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnOrdersGoodsId.Expression = "";
			this.dataColumnOrdersGoodsId.Prefix = "";
			//
			// dataColumnOrderAmount
			//
			this.dataColumnOrderAmount.AllowDBNull = false;
			this.dataColumnOrderAmount.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnOrderAmount.ColumnName = "amount";
			this.dataColumnOrderAmount.DataType = typeof(double);
			this.dataColumnOrderAmount.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnOrderAmount.DefaultValue = ((double)(0));
			this.dataColumnOrderAmount.Expression = "";
			this.dataColumnOrderAmount.Prefix = "";
			//
			// dataColumnOrdersMoneyId
			//
			this.dataColumnOrdersMoneyId.AllowDBNull = false;
			this.dataColumnOrdersMoneyId.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnOrdersMoneyId.ColumnName = "money_id";
			this.dataColumnOrdersMoneyId.DataType = typeof(int);
			this.dataColumnOrdersMoneyId.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnOrdersMoneyId.Expression = "";
			this.dataColumnOrdersMoneyId.Prefix = "";
			//
			// dataColumnOrdersIsIncome
			//
			this.dataColumnOrdersIsIncome.AllowDBNull = false;
			this.dataColumnOrdersIsIncome.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnOrdersIsIncome.ColumnName = "is_income";
			this.dataColumnOrdersIsIncome.DataType = typeof(bool);
			this.dataColumnOrdersIsIncome.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnOrdersIsIncome.DefaultValue = false;
			this.dataColumnOrdersIsIncome.Expression = "";
			this.dataColumnOrdersIsIncome.Prefix = "";
			//
			// dataColumnOrdersComments
			//
			this.dataColumnOrdersComments.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnOrdersComments.ColumnName = "comments";
			this.dataColumnOrdersComments.DataType = typeof(string);
			this.dataColumnOrdersComments.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnOrdersComments.DefaultValue = "False";
			this.dataColumnOrdersComments.Expression = "";
			this.dataColumnOrdersComments.Prefix = "";
			//
			// dataTableSettings
			//
			this.dataTableSettings.Columns.AddRange(new System.Data.DataColumn[] {
																					 this.dataColumnSettingsLastMoneyId,
																					 this.dataColumnSettingsLastGoodsId,
																					 this.dataColumnSettingsDayCountInList,
																					 this.dataColumnSettingsBalansMoneyId,
																					 this.dataColumnSettingsSortBy,
																					 this.dataColumnSettingsLVCol1,
																					 this.dataColumnSettingsLVCol2,
																					 this.dataColumnSettingsLVCol3,
																					 this.dataColumnSettingsEnableComments,
																					 this.dataColumnSettingsEnableTouchPad,
																					 this.dataColumnSettingsPassword,
																					 this.dataColumnSettingsIsPassword});
			this.dataTableSettings.DisplayExpression = "";
			this.dataTableSettings.Prefix = "";
			this.dataTableSettings.TableName = "TableSettings";
			//
			// dataColumnSettingsLastMoneyId
			//
			this.dataColumnSettingsLastMoneyId.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsLastMoneyId.ColumnName = "last_money_id";
			this.dataColumnSettingsLastMoneyId.DataType = typeof(int);
			this.dataColumnSettingsLastMoneyId.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsLastMoneyId.DefaultValue = ((int)(0));
			this.dataColumnSettingsLastMoneyId.Expression = "";
			this.dataColumnSettingsLastMoneyId.Prefix = "";
			//
			// dataColumnSettingsLastGoodsId
			//
			this.dataColumnSettingsLastGoodsId.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsLastGoodsId.ColumnName = "last_goods_id";
			this.dataColumnSettingsLastGoodsId.DataType = typeof(int);
			this.dataColumnSettingsLastGoodsId.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsLastGoodsId.DefaultValue = ((int)(0));
			this.dataColumnSettingsLastGoodsId.Expression = "";
			this.dataColumnSettingsLastGoodsId.Prefix = "";
			//
			// dataColumnSettingsDayCountInList
			//
			this.dataColumnSettingsDayCountInList.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsDayCountInList.ColumnName = "day_count_in_list";
			this.dataColumnSettingsDayCountInList.DataType = typeof(int);
			this.dataColumnSettingsDayCountInList.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsDayCountInList.DefaultValue = ((int)(30));
			this.dataColumnSettingsDayCountInList.Expression = "";
			this.dataColumnSettingsDayCountInList.Prefix = "";
			//
			// dataColumnSettingsBalansMoneyId
			//
			this.dataColumnSettingsBalansMoneyId.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsBalansMoneyId.ColumnName = "balance_money_id";
			this.dataColumnSettingsBalansMoneyId.DataType = typeof(int);
			this.dataColumnSettingsBalansMoneyId.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsBalansMoneyId.DefaultValue = ((int)(0));
			this.dataColumnSettingsBalansMoneyId.Expression = "";
			this.dataColumnSettingsBalansMoneyId.Prefix = "";
			//
			// dataColumnSettingsSortBy
			//
			this.dataColumnSettingsSortBy.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsSortBy.ColumnName = "sort_by";
			this.dataColumnSettingsSortBy.DataType = typeof(int);
			this.dataColumnSettingsSortBy.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsSortBy.DefaultValue = ((int)(-1));
			this.dataColumnSettingsSortBy.Expression = "";
			this.dataColumnSettingsSortBy.Prefix = "";
			//
			// dataColumnSettingsLVCol1
			//
			this.dataColumnSettingsLVCol1.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsLVCol1.ColumnName = "col1";
			this.dataColumnSettingsLVCol1.DataType = typeof(int);
			this.dataColumnSettingsLVCol1.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsLVCol1.DefaultValue = ((int)(58));
			this.dataColumnSettingsLVCol1.Expression = "";
			this.dataColumnSettingsLVCol1.Prefix = "";
			//
			// dataColumnSettingsLVCol2
			//
			this.dataColumnSettingsLVCol2.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsLVCol2.ColumnName = "col2";
			this.dataColumnSettingsLVCol2.DataType = typeof(int);
			this.dataColumnSettingsLVCol2.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsLVCol2.DefaultValue = ((int)(94));
			this.dataColumnSettingsLVCol2.Expression = "";
			this.dataColumnSettingsLVCol2.Prefix = "";
			//
			// dataColumnSettingsLVCol3
			//
			this.dataColumnSettingsLVCol3.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsLVCol3.ColumnName = "col3";
			this.dataColumnSettingsLVCol3.DataType = typeof(int);
			this.dataColumnSettingsLVCol3.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsLVCol3.DefaultValue = ((int)(69));
			this.dataColumnSettingsLVCol3.Expression = "";
			this.dataColumnSettingsLVCol3.Prefix = "";
			//
			// dataColumnSettingsEnableComments
			//
			this.dataColumnSettingsEnableComments.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsEnableComments.ColumnName = "enable_comments";
			this.dataColumnSettingsEnableComments.DataType = typeof(int);
			this.dataColumnSettingsEnableComments.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsEnableComments.Expression = "";
			this.dataColumnSettingsEnableComments.Prefix = "";
			//
			// dataColumnSettingsEnableTouchPad
			//
			this.dataColumnSettingsEnableTouchPad.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsEnableTouchPad.ColumnName = "enable_touch_pad";
			this.dataColumnSettingsEnableTouchPad.DataType = typeof(int);
			this.dataColumnSettingsEnableTouchPad.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsEnableTouchPad.Expression = "";
			this.dataColumnSettingsEnableTouchPad.Prefix = "";
			//
			// dataColumnSettingsPassword
			//
			this.dataColumnSettingsPassword.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsPassword.ColumnName = "password";
			this.dataColumnSettingsPassword.DataType = typeof(string);
			this.dataColumnSettingsPassword.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsPassword.Expression = "";
			this.dataColumnSettingsPassword.Prefix = "";
			//
			// dataColumnSettingsIsPassword
			//
			this.dataColumnSettingsIsPassword.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumnSettingsIsPassword.ColumnName = "is_password";
			this.dataColumnSettingsIsPassword.DataType = typeof(int);
			this.dataColumnSettingsIsPassword.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumnSettingsIsPassword.Expression = "";
			this.dataColumnSettingsIsPassword.Prefix = "";
			//
			// pictureBoxAddOrder1
			//
			this.pictureBoxAddOrder1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAddOrder1.Image")));
			this.pictureBoxAddOrder1.Location = new System.Drawing.Point(3, 2);
			this.pictureBoxAddOrder1.Name = "pictureBoxAddOrder1";
			this.pictureBoxAddOrder1.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxAddOrder1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxAddOrder1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseMove);
			this.pictureBoxAddOrder1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseDown);
			this.pictureBoxAddOrder1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseUp);
			//
			// pictureBoxAddOrder2
			//
			this.pictureBoxAddOrder2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAddOrder2.Image")));
			this.pictureBoxAddOrder2.Location = new System.Drawing.Point(3, 2);
			this.pictureBoxAddOrder2.Name = "pictureBoxAddOrder2";
			this.pictureBoxAddOrder2.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxAddOrder2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxAddOrder2.Visible = false;
			//
			// pictureBoxDel1
			//
			this.pictureBoxDel1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDel1.Image")));
			this.pictureBoxDel1.Location = new System.Drawing.Point(41, 2);
			this.pictureBoxDel1.Name = "pictureBoxDel1";
			this.pictureBoxDel1.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxDel1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDel1.Visible = false;
			this.pictureBoxDel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseMove);
			this.pictureBoxDel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseDown);
			this.pictureBoxDel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseUp);
			//
			// pictureBoxDel2
			//
			this.pictureBoxDel2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDel2.Image")));
			this.pictureBoxDel2.Location = new System.Drawing.Point(41, 2);
			this.pictureBoxDel2.Name = "pictureBoxDel2";
			this.pictureBoxDel2.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxDel2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDel2.Visible = false;
			//
			// pictureBoxDel3
			//
			this.pictureBoxDel3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDel3.Image")));
			this.pictureBoxDel3.Location = new System.Drawing.Point(41, 2);
			this.pictureBoxDel3.Name = "pictureBoxDel3";
			this.pictureBoxDel3.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxDel3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			//
			// pictureBoxEdit1
			//
			this.pictureBoxEdit1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEdit1.Image")));
			this.pictureBoxEdit1.Location = new System.Drawing.Point(79, 2);
			this.pictureBoxEdit1.Name = "pictureBoxEdit1";
			this.pictureBoxEdit1.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxEdit1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxEdit1.Visible = false;
			this.pictureBoxEdit1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseMove);
			this.pictureBoxEdit1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseDown);
			this.pictureBoxEdit1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseUp);
			//
			// pictureBoxEdit2
			//
			this.pictureBoxEdit2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEdit2.Image")));
			this.pictureBoxEdit2.Location = new System.Drawing.Point(79, 2);
			this.pictureBoxEdit2.Name = "pictureBoxEdit2";
			this.pictureBoxEdit2.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxEdit2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxEdit2.Visible = false;
			//
			// pictureBoxEdit3
			//
			this.pictureBoxEdit3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEdit3.Image")));
			this.pictureBoxEdit3.Location = new System.Drawing.Point(79, 2);
			this.pictureBoxEdit3.Name = "pictureBoxEdit3";
			this.pictureBoxEdit3.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxEdit3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			//
			// pictureBoxConf1
			//
			this.pictureBoxConf1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxConf1.Image")));
			this.pictureBoxConf1.Location = new System.Drawing.Point(155, 2);
			this.pictureBoxConf1.Name = "pictureBoxConf1";
			this.pictureBoxConf1.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxConf1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxConf1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseMove);
			this.pictureBoxConf1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseDown);
			this.pictureBoxConf1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseUp);
			//
			// pictureBoxConf2
			//
			this.pictureBoxConf2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxConf2.Image")));
			this.pictureBoxConf2.Location = new System.Drawing.Point(155, 2);
			this.pictureBoxConf2.Name = "pictureBoxConf2";
			this.pictureBoxConf2.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxConf2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxConf2.Visible = false;
			//
			// pictureBoxReport1
			//
			this.pictureBoxReport1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxReport1.Image")));
			this.pictureBoxReport1.Location = new System.Drawing.Point(117, 2);
			this.pictureBoxReport1.Name = "pictureBoxReport1";
			this.pictureBoxReport1.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxReport1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxReport1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseMove);
			this.pictureBoxReport1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseDown);
			this.pictureBoxReport1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddOrder1_MouseUp);
			//
			// pictureBoxReport2
			//
			this.pictureBoxReport2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxReport2.Image")));
			this.pictureBoxReport2.Location = new System.Drawing.Point(117, 2);
			this.pictureBoxReport2.Name = "pictureBoxReport2";
			this.pictureBoxReport2.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxReport2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxReport2.Visible = false;
			//
			// splitter1
			//
			this.splitter1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(240, 40);
			//
			// contextMenu1
			//
			this.contextMenu1.MenuItems.Add(this.menuItem1);
			this.contextMenu1.MenuItems.Add(this.menuItem2);
			this.contextMenu1.MenuItems.Add(this.menuItem6);
			this.contextMenu1.MenuItems.Add(this.menuItem3);
			this.contextMenu1.MenuItems.Add(this.menuItemPeriodBack);
			this.contextMenu1.MenuItems.Add(this.menuItemPeriodNext);
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			//
			// menuItem1
			//
			this.menuItem1.Text = "Новая";
			this.menuItem1.Click += new System.EventHandler(this.menuItemNew_Click);
			//
			// menuItem2
			//
			this.menuItem2.Text = "Редактировать";
			this.menuItem2.Click += new System.EventHandler(this.menuItemEdit_Click);
			//
			// menuItem6
			//
			this.menuItem6.Text = "Удалить";
			this.menuItem6.Click += new System.EventHandler(this.menuItemDel_Click);
			//
			// menuItem3
			//
			this.menuItem3.Text = "-";
			//
			// menuItemPeriodBack
			//
			this.menuItemPeriodBack.Text = "Период назад";
			this.menuItemPeriodBack.Click += new System.EventHandler(this.menuItemPeriodBack_Click);
			//
			// menuItemPeriodNext
			//
			this.menuItemPeriodNext.Text = "Период вперед";
			this.menuItemPeriodNext.Click += new System.EventHandler(this.menuItemPeriodNext_Click);
			//
			// btnCalc
			//
			this.btnCalc.Location = new System.Drawing.Point(185, 217);
			this.btnCalc.Name = "btnCalc";
			this.btnCalc.Size = new System.Drawing.Size(41, 20);
			this.btnCalc.TabIndex = 41;
			this.btnCalc.Text = "Calc";
			this.btnCalc.Visible = false;
			this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
			//
			// pnlBalance
			//
			this.pnlBalance.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlBalance.BackColor = System.Drawing.Color.LemonChiffon;
			this.pnlBalance.Location = new System.Drawing.Point(0, 243);
			this.pnlBalance.Name = "pnlBalance";
			this.pnlBalance.Size = new System.Drawing.Size(240, 25);
			this.pnlBalance.Resize += new System.EventHandler(this.pnlBalance_Resize);
			//
			// columnHeaderDate
			//
			this.columnHeaderDate.Text = "Дата";
			this.columnHeaderDate.Width = 58;
			//
			// columnHeaderTitle
			//
			this.columnHeaderTitle.Text = "Наименование";
			this.columnHeaderTitle.Width = 94;
			//
			// columnHeaderAmount
			//
			this.columnHeaderAmount.Text = "Сумма";
			this.columnHeaderAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.columnHeaderAmount.Width = 69;
			//
			// listView1
			//
			this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.listView1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.listView1.Columns.Add(this.columnHeaderDate);
			this.listView1.Columns.Add(this.columnHeaderTitle);
			this.listView1.Columns.Add(this.columnHeaderAmount);
			this.listView1.ContextMenu = this.contextMenu1;
			this.listView1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
			this.listView1.FullRowSelect = true;
			this.listView1.Location = new System.Drawing.Point(0, 40);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(240, 203);
			this.listView1.SmallImageList = this.imageListWithStar;
			this.listView1.TabIndex = 26;
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
			this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
			//
			// MainForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnCalc);
			this.Controls.Add(this.pnlBalance);
			this.Controls.Add(this.listView1);
			this.Controls.Add(this.pictureBoxReport2);
			this.Controls.Add(this.pictureBoxReport1);
			this.Controls.Add(this.pictureBoxConf2);
			this.Controls.Add(this.pictureBoxConf1);
			this.Controls.Add(this.pictureBoxEdit3);
			this.Controls.Add(this.pictureBoxEdit2);
			this.Controls.Add(this.pictureBoxEdit1);
			this.Controls.Add(this.pictureBoxDel3);
			this.Controls.Add(this.pictureBoxDel2);
			this.Controls.Add(this.pictureBoxDel1);
			this.Controls.Add(this.pictureBoxAddOrder2);
			this.Controls.Add(this.pictureBoxAddOrder1);
			this.Controls.Add(this.splitter1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "MainForm";
			this.Text = "Mobile Money Manager";
			this.Closed += new System.EventHandler(this.MainForm_Closed);
			this.Activated += new System.EventHandler(this.MainForm_Activated);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.dataSetMyMoney)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableGoods)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableMoney)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableOrders)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableSettings)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// -1 means the record dialog creates a new record; OpenFrmEditOrder sets it to the chosen
		/// record's id, and RegOrEditOrder sets it back to -1 after an edit.
		/// </summary>
		int orderIdForEdit = -1;
		/// <summary>
		/// Orders of the shown period as Order objects, in display order; LoadListView adds one
		/// list row per entry in the same order.
		/// </summary>
		public ArrayList				arrOrdders		= new ArrayList();
		/// <summary>
		/// Loaded from the tables and sorted with their comparers, then handed to the settings
		/// form; an entry with a negative id has no table row yet.
		/// </summary>
		public ArrayList				arrGoods		= new ArrayList();
		public ArrayList				arrMoney		= new ArrayList();
		/// <summary>
		/// Signed one-based column number: 1 to 3 sort by that column, -1 to -3 sort by it and then
		/// reverse.
		/// </summary>
		private int						currSortType=1;
		/// <summary>
		/// Either a day count from 1 to 999 or one of the period codes: -30 for the calendar month,
		/// -90 for a three-month block starting in December, March, June or September, -360 for the
		/// calendar year and -888 for all records.
		/// </summary>
		private int daysCount;
		/// <summary>
		/// dateStart and dateEnd bound the shown period; paging moves both, and the report form
		/// receives dateStart.
		/// </summary>
		DateTime dateStart;
		/// <summary>
		/// Set on a toolbar press, so the move and release handlers only react to drags that began
		/// on a picture.
		/// </summary>
		private bool imageMouseDown=false;
		DateTime dateEnd=System.DateTime.Now;
		/// <summary>
		/// Three gradient buttons on pnlBalance: btnValute shows the currency name, btnRest the
		/// balance and btnSpent the spent total.
		/// </summary>
		GradientFilledButton btnRest = new GradientFilledButton();
		GradientFilledButton btnSpent = new GradientFilledButton();
		GradientFilledButton btnValute = new GradientFilledButton();
		private int enableComments, enableTouchPad;
		/// <summary>
		/// isPassword and password mirror the settings row; UpdateSettingsTable writes them back as
		/// 1 or 0 and the text.
		/// </summary>
		private bool isPassword;
		private string password;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItemPeriodBack;
		private System.Windows.Forms.MenuItem menuItemPeriodNext;
		private System.Windows.Forms.Button btnCalc;
		private System.Windows.Forms.Panel pnlBalance;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.ColumnHeader columnHeaderDate;
		private System.Windows.Forms.ColumnHeader columnHeaderTitle;
		private System.Windows.Forms.ColumnHeader columnHeaderAmount;
		private System.Windows.Forms.ListView listView1;
		
		/// <summary>
		/// The steps depend on their order: the tables must be in the DataSet before the file is
		/// read, the settings row must exist before any Rows[0] access, and daysCount must be set
		/// before the first order load.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			// Adding the tables first makes ReadXml fill these fields' tables rather than tables
			// of its own.
			dataSetMyMoney.Tables.AddRange(new DataTable[] {dataTableGoods, dataTableMoney, dataTableOrders, dataTableSettings});
			LoadDataFromXML();
			LoadGoodsToArr();
			LoadMoneyToArr();
			// Set before loading orders, because SetDateEnd reads the daysCount field rather than
			// the argument passed in.
			daysCount=GetDaysCount();

			// A missing value reads as DBNull, whose ToString is empty, so these settings get 1
			// here before the int casts below.
			if (dataTableSettings.Rows[0][dataColumnSettingsEnableComments].ToString()=="")
				dataTableSettings.Rows[0][dataColumnSettingsEnableComments]=1;
			enableComments=(int)dataTableSettings.Rows[0][dataColumnSettingsEnableComments];

			if (dataTableSettings.Rows[0][dataColumnSettingsEnableTouchPad].ToString()=="")
				dataTableSettings.Rows[0][dataColumnSettingsEnableTouchPad]=1;
			enableTouchPad=(int)dataTableSettings.Rows[0][dataColumnSettingsEnableTouchPad];

			// Only the text "1" turns the prompt on; an empty password skips it even when the flag
			// is set.
			if (dataTableSettings.Rows[0][dataColumnSettingsIsPassword].ToString()=="1")
				isPassword=true;
			else 
				isPassword=false;
			password=dataTableSettings.Rows[0][dataColumnSettingsPassword].ToString();
			if (password!="" && isPassword)
			{
				LoginForm logForm=new LoginForm(password);
				if (logForm.ShowDialog()!=DialogResult.OK)
					Application.Exit();
			}

			arrOrdders.Clear();
			// Uses the period-code overload, which also sets dateStart and dateEnd for later
			// paging.
			arrOrdders=LoadOrdersToArrByTwoDate(daysCount);
			
			// An empty first width means the stored row has no widths yet; all three widths and
			// the sort then get defaults together.
			if (dataTableSettings.Rows[0][dataColumnSettingsLVCol1].ToString()=="")
			{
				dataTableSettings.Rows[0][dataColumnSettingsLVCol1]=58;
				dataTableSettings.Rows[0][dataColumnSettingsLVCol2]=94;
				dataTableSettings.Rows[0][dataColumnSettingsLVCol3]=69;
				dataTableSettings.Rows[0][dataColumnSettingsSortBy]=1;
			}

			listView1.Columns[0].Width			= (int)dataTableSettings.Rows[0][dataColumnSettingsLVCol1];
			listView1.Columns[1].Width			= (int)dataTableSettings.Rows[0][dataColumnSettingsLVCol2];
			listView1.Columns[2].Width			= (int)dataTableSettings.Rows[0][dataColumnSettingsLVCol3];
			currSortType=(int)dataTableSettings.Rows[0][dataColumnSettingsSortBy];
			// Applies the stored sort before the list is filled for the first time.
			SortMyArray(currSortType);
			
			InitPanelBalance();
			LoadListView();
			

			listView1.Focus();

			// Key-up messages to listView1 are routed to the handler below, so F1 opens the
			// new-record dialog while the list has focus.
			WndProcHooker.HookWndProc(listView1, new WndProcHooker.WndProcCallback(WM_KeyUp_ListView_Handler), WM_KEYUP);
		}
		const uint WM_KEYUP=0x0101;
		/// <summary>
		/// Returns 0 once F1 was handled and -1 otherwise; handled is only set here for F1.
		/// </summary>
		private int WM_KeyUp_ListView_Handler(IntPtr hwnd, uint msg, uint wParam, int lParam, ref bool handled)
		{
			if (wParam==(uint)Keys.F1)
			{
				OpenFormRegOrder();
				handled=true;
			}
			return handled ? 0 : -1;
		}
		/// <summary>
		/// Lays out three buttons across pnlBalance: a quarter for the currency name, then the rest
		/// split about in half, with one-pixel overlaps. With a 240-pixel panel, btnValute is 60
		/// wide at x 0, btnRest is 180/2+2 = 92 wide at x 59, and btnSpent is 1+240-60-90 = 91 wide
		/// at x 149, ending at 240. A click on any of the three cycles the shown currency.
		/// </summary>
		private void InitPanelBalance()
		{
			btnValute.EndColor				= Color.LemonChiffon;
			btnValute.Name					= "";
			btnValute.Size					= new System.Drawing.Size(pnlBalance.Width/4,pnlBalance.Height);
			btnValute.StartColor			= Color.NavajoWhite;
			btnValute.Location				= new System.Drawing.Point(0,0);
			btnValute.Font					=new Font("Tahoma",10,FontStyle.Regular);
			btnValute.Text					= "";
			btnValute.Click += new EventHandler(btnRest_Click);

			btnRest.EndColor				= Color.FromArgb(192, 255, 192);
			btnRest.Name					="";
			btnRest.Size					= new System.Drawing.Size(((pnlBalance.Width-pnlBalance.Width/4)/2)+2,pnlBalance.Height);
			btnRest.StartColor				= Color.LightGreen;
			btnRest.Location				= new System.Drawing.Point((btnValute.Width)-1,0);
			btnRest.Font					=new Font("Tahoma",10,FontStyle.Regular);
			btnRest.Text					= "";
			btnRest.Click += new EventHandler(btnRest_Click);

			btnSpent.EndColor				= Color.Pink;
			btnSpent.Name					= "";
			btnSpent.Size					= new System.Drawing.Size(1+pnlBalance.Width-pnlBalance.Width/4-((pnlBalance.Width-pnlBalance.Width/4)/2),pnlBalance.Height);
			btnSpent.StartColor				= Color.RosyBrown;
			btnSpent.Location				= new System.Drawing.Point(btnValute.Width+btnRest.Width-2,0);
			btnSpent.Font					=new Font("Tahoma",10,FontStyle.Regular);
			btnSpent.Text					= "";
			btnSpent.Click += new EventHandler(btnRest_Click);

			pnlBalance.Controls.AddRange(new Control[]{btnRest, btnSpent, btnValute});
		}
		/// <summary>
		/// Moves the balance panel to the next currency, redraws its values and returns focus to
		/// the list so the arrow and Enter keys keep working.
		/// </summary>
		private void btnRest_Click(object sender, EventArgs e)
		{
			ChangeViewMoneyBalance();
			ShowBalace();
			listView1.Focus();
		}
		/// <summary>
		/// Builds an Order for every record, ignoring the period. Amounts are formatted with en-US
		/// so the decimal point is '.', which the Double.Parse calls elsewhere expect; goods and
		/// money ids become names here, and an unknown id gives a null name.
		/// </summary>
		public ArrayList LoadAllOrdersToArr()
		{
			ArrayList resultList=new ArrayList();
			string filter="";
			// An empty filter selects every current row.
			DataRow[] rows=dataTableOrders.Select(filter);
			foreach (DataRow row in rows)
			{
				int		id				= (int)row[dataColumnOrdersId];
				DateTime value			= (DateTime)row[dataColumnOrdersDate];
				string	valueGoodsName	= GetGoodsNameById((int)row[dataColumnOrdersGoodsId]);
				double	valueAmount		= (double)row[dataColumnOrderAmount];
				string	amount			= valueAmount.ToString(new CultureInfo("en-US"));
				string	valueMoneyName	= GetMoneyNameById((int)row[dataColumnOrdersMoneyId]);
				bool	valueIsIncome	= Convert.ToBoolean(row[dataColumnOrdersIsIncome].ToString());
				string	comments		= row[dataColumnOrdersComments].ToString();
				Order order=new Order(id, value, valueGoodsName, amount, valueMoneyName, valueIsIncome, comments);
				resultList.Add(order);
			}
			return resultList;
		}
		/// <summary>
		/// Loads the records dated from dateStart through dateEnd; the parameters hide the fields
		/// of the same name, which stay unchanged. The bounds are DataTable date literals
		/// #month/day/year#, and the upper one is the day after dateEnd with a strict less-than, so
		/// any time on the last day is included: for dateEnd 31 May 2024 the filter ends with date
		/// &lt; #6/1/2024#.
		/// </summary>
		public ArrayList LoadOrdersToArrByTwoDate(DateTime dateStart, DateTime dateEnd)
		{
			string	valueStart="#"+dateStart.Month+"/"+dateStart.Day+"/"+dateStart.Year+"#";
			string valueEnd="#"+dateEnd.AddDays(1).Month+"/"+dateEnd.AddDays(1).Day+"/"+dateEnd.AddDays(1).Year+"#";
			ArrayList resultList=new ArrayList();
			string filter="date >= "+valueStart+" and date < "+valueEnd;
			DataRow[] rows=dataTableOrders.Select(filter);
			foreach (DataRow row in rows)
			{
				int id=(int)row[dataColumnOrdersId];
				DateTime value=(DateTime)row[dataColumnOrdersDate];
				string	valueGoodsName=GetGoodsNameById((int)row[dataColumnOrdersGoodsId]);
				double	valueAmount=(double)row[dataColumnOrderAmount];
				string	amount=valueAmount.ToString(new CultureInfo("en-US"));
				string	valueMoneyName=GetMoneyNameById((int)row[dataColumnOrdersMoneyId]);
				bool	valueIsIncome=Convert.ToBoolean(row[dataColumnOrdersIsIncome].ToString());
				string comments=row[dataColumnOrdersComments].ToString();
				Order order=new Order(id, value, valueGoodsName, amount, valueMoneyName, valueIsIncome, comments);
				resultList.Add(order);
			}
			return resultList;
		}
		/// <summary>
		/// Turns a day count or period code into dateStart and dateEnd, stores them in the fields,
		/// then selects the records. A positive count starts that many days before now: 30 on 15
		/// April gives 16 March, and the filter then starts at midnight of that day. The -888 code
		/// returns every record and leaves dateEnd at now.
		/// </summary>
		public ArrayList LoadOrdersToArrByTwoDate(int days)
		{
			dateEnd=System.DateTime.Now;
            switch(days)
			{
				case -360:
					// -360 starts on 1 January of the current year; SetDateEnd ends it on 31
					// December.
					dateStart=new DateTime(dateEnd.Year,1,1);
					break;
				case -90:
					// December, January and February form one quarter that starts on 1 December of
					// the previous year when the current month is January or February, and of the
					// current year in December.
					if(dateEnd.Month==1 || dateEnd.Month==2 || dateEnd.Month==12)
						dateStart=new DateTime(dateEnd.Month==12 ? dateEnd.Year : dateEnd.Year-1,12,1);
					else if(dateEnd.Month>=3 && dateEnd.Month<=5)
						dateStart=new DateTime(dateEnd.Year,3,1);
					else if(dateEnd.Month>=6 && dateEnd.Month<=8)
						dateStart=new DateTime(dateEnd.Year,6,1);
					else if(dateEnd.Month>=9 && dateEnd.Month<=11)
						dateStart=new DateTime(dateEnd.Year,9,1);
					break;
				case -30:
					// The month view starts on the first of the current month; SetDateEnd moves
					// the end from now to the month's last day.
					dateStart=new DateTime(dateEnd.Year,dateEnd.Month,1);
					break;
				case -888:
					dateStart=new DateTime(1901,1,1);
					return LoadAllOrdersToArr();
				default:
					dateStart=dateEnd.AddDays(-days);
					break;
			}
			// Reads daysCount, not days, so both must agree; for a positive count the end stays at
			// now.
			SetDateEnd();
			
			// Same bounds as the two-date overload: month/day/year literals with an exclusive
			// next-day end.
			string	valueStart="#"+dateStart.Month+"/"+dateStart.Day+"/"+dateStart.Year+"#";
			string valueEnd="#"+dateEnd.AddDays(1).Month+"/"+dateEnd.AddDays(1).Day+"/"+dateEnd.AddDays(1).Year+"#";
			ArrayList resultList=new ArrayList();
			string filter="date >= "+valueStart+" and date < "+valueEnd;
			DataRow[] rows=dataTableOrders.Select(filter);
			foreach (DataRow row in rows)
			{
				int id=(int)row[dataColumnOrdersId];
				DateTime value=(DateTime)row[dataColumnOrdersDate];
				string	valueGoodsName=GetGoodsNameById((int)row[dataColumnOrdersGoodsId]);
				double	valueAmount=(double)row[dataColumnOrderAmount];
				string	amount=valueAmount.ToString(new CultureInfo("en-US"));
				string	valueMoneyName=GetMoneyNameById((int)row[dataColumnOrdersMoneyId]);
				bool	valueIsIncome=Convert.ToBoolean(row[dataColumnOrdersIsIncome].ToString());
				string comments=row[dataColumnOrdersComments].ToString();
				Order order=new Order(id, value, valueGoodsName, amount, valueMoneyName, valueIsIncome, comments);
				resultList.Add(order);
			}
			return resultList;
		}
		/// <summary>
		/// Fixes dateEnd for the period codes. A year ends a year after its start less a day, and a
		/// quarter three months after its start less a day, so 1 March gives 31 May. For the
		/// negative codes other than -888 the end is then moved to the last day of its month.
		/// </summary>
		private void SetDateEnd()
		{
			switch(daysCount)
			{
				case -360:
					dateEnd=dateStart.AddYears(1).AddDays(-1);
					break;
				case -888:
					dateEnd=dateStart.AddYears(2).AddDays(-1);
					break;
				case -90:
					dateEnd=dateStart.AddMonths(3).AddDays(-1);
					break;
				default:
					break;
			}
			if(daysCount<0 && daysCount!=-888)
			{
				// For the month view the end is still now here, so 15 February 2023 becomes 28
				// February 2023; February gets 29 days when the year divides by 4, as in 2024.
				if(dateEnd.Month==1 || dateEnd.Month==3 || dateEnd.Month==5 || dateEnd.Month==7 || dateEnd.Month==8 || dateEnd.Month==10 || dateEnd.Month==12)
					dateEnd=new DateTime(dateEnd.Year,dateEnd.Month,31);
				else
				{
					if(dateEnd.Month==4 || dateEnd.Month==6 || dateEnd.Month==9 || dateEnd.Month==11)
						dateEnd=new DateTime(dateEnd.Year,dateEnd.Month,30);
					else
					{
						if(dateEnd.Month==2)
						{
							if(dateEnd.Year%4 == 0)
								dateEnd=new DateTime(dateEnd.Year,dateEnd.Month,29);
							else
								dateEnd=new DateTime(dateEnd.Year,dateEnd.Month,28);
						}
					}
				}
			}
		}
		/// <summary>
		/// Pages the shown period by i steps, -1 back and 1 forward, then reloads, re-sorts and
		/// redraws the list. Period codes move by whole months: 12, 3 or 1 per step.
		/// </summary>
		public void ShowOrdersPeriodPrevOrNext(int i)
		{
			switch(daysCount)
			{
				case -360:
					dateStart=dateStart.AddMonths(i*12);
					dateEnd=dateEnd.AddMonths(i*12);
					break;
				case -90:
					dateStart=dateStart.AddMonths(i*3);
					dateEnd=dateEnd.AddMonths(i*3);
					break;
				case -30:
					dateStart=dateStart.AddMonths(i);
					dateEnd=dateEnd.AddMonths(i);
					break;
				default:
					break;
			}
			// For positive day counts the range shifts by i*daysCount days: with 30 days, one step
			// back moves both ends 30 days earlier. With -888 this branch runs too and shifts by
			// 888 days per step, back for i = -1, while paging through a filtered range.
			if(daysCount<0 && daysCount!=-888)
			{
				// AddMonths clamps to the target month's length, so the end is snapped back to the
				// month's last day: paging a month view back from 1–31 March 2024 gives 1–29
				// February, and forward again gives 29 March, which becomes 31 March here.
				if(dateEnd.Month==1 || dateEnd.Month==3 || dateEnd.Month==5 || dateEnd.Month==7 || dateEnd.Month==8 || dateEnd.Month==10 || dateEnd.Month==12)
					dateEnd=new DateTime(dateEnd.Year,dateEnd.Month,31);
				else
				{
					if(dateEnd.Month==4 || dateEnd.Month==6 || dateEnd.Month==9 || dateEnd.Month==11)
						dateEnd=new DateTime(dateEnd.Year,dateEnd.Month,30);
					else
					{
						if(dateEnd.Month==2)
						{
							if(dateEnd.Year%4 == 0)
								dateEnd=new DateTime(dateEnd.Year,dateEnd.Month,29);
							else
								dateEnd=new DateTime(dateEnd.Year,dateEnd.Month,28);
						}
					}
				}
			}else
			{
				dateStart=dateStart.AddDays(i*Math.Abs(daysCount));
				dateEnd=dateEnd.AddDays(i*Math.Abs(daysCount));
			}
			arrOrdders.Clear();
			// Uses the two-date overload so the moved bounds are kept; the period-code overload
			// would reset them to the current period.
			arrOrdders=LoadOrdersToArrByTwoDate(dateStart, dateEnd);
			SortMyArray(currSortType);
			LoadListView();
		}

		/// <summary>
		/// Rebuilds arrGoods from every row, deleted categories included, sorted with
		/// ArrGoodsItemComparer.
		/// </summary>
		private void LoadGoodsToArr()
		{
			string filter="";
			DataRow[] rows=dataTableGoods.Select(filter);
			arrGoods.Clear();
			foreach (DataRow row in rows)
			{
				int id=(int)row[dataColumnGoodsId];
				string name=row[dataColumnGoodsName].ToString();
				bool isDeleted=Convert.ToBoolean(row[dataColumnGoodsIsDeleted].ToString());
				Goods goods=new Goods(id, name, isDeleted);
				arrGoods.Add(goods);
			}
			arrGoods.Sort(new ArrGoodsItemComparer());
		}
		/// <summary>
		/// Rebuilds arrMoney the same way, carrying spent and rest as en-US strings taken from the
		/// stored columns.
		/// </summary>
		private void LoadMoneyToArr()
		{
			string filter="";
			DataRow[] rows=dataTableMoney.Select(filter);
			arrMoney.Clear();
			foreach (DataRow row in rows)
			{
				int id=(int)row[dataColumnMoneyId];
				string name=row[dataColumnMoneyName].ToString();
				bool isDeleted=Convert.ToBoolean(row[dataColumnMoneyIsDeleted].ToString());
				bool isActive=Convert.ToBoolean(row[dataColumnMoneyIsActive].ToString());
				string spent=((double)row[dataColumnMoneySpent]).ToString(new CultureInfo("en-US"));
				string rest=((double)row[dataColumnMoneyRest]).ToString(new CultureInfo("en-US"));
				if(spent=="" || rest=="")
				{
					CalculateBalance(id);
					spent=((double)row[dataColumnMoneySpent]).ToString(new CultureInfo("en-US"));
					rest=((double)row[dataColumnMoneyRest]).ToString(new CultureInfo("en-US"));
				}
				Money money=new Money(id, name, isDeleted, isActive, spent, rest);
				arrMoney.Add(money);
			}
			arrMoney.Sort(new ArrMoneyItemComparer());
		}		
		/// <summary>
		/// Recomputes one currency from all its records, whatever the period: incomes add to a
		/// gross total, expenses to spent, and rest is gross minus spent. With incomes of 100 and
		/// expenses of 30.456, spent becomes 30.46 and rest 69.54. Both go into the money row, and
		/// this currency also becomes the one the balance panel shows; the returned Money carries
		/// only rest and spent.
		/// </summary>
		private Money CalculateBalance(int id)
		{
			string finder="money_id = "+id;
			DataRow[] rowMoney=dataTableMoney.Select(finder);
			DataRow[] rowOrders=dataTableOrders.Select(finder);
			double rest, spent;
			rest=spent=0;
			for(int j=0; j<rowOrders.Length; j++)
			{
				// Convert.ToBoolean on the stored value picks the side an amount counts on.
				if(Convert.ToBoolean(rowOrders[j][dataColumnOrdersIsIncome]))
					rest+=(double)rowOrders[j][dataColumnOrderAmount];
				else 
					spent+=(double)rowOrders[j][dataColumnOrderAmount];
			}
			double saldo=System.Math.Round(rest-spent,2);
			rowMoney[0][dataColumnMoneySpent]=System.Math.Round(spent,2);
			rowMoney[0][dataColumnMoneyRest]=saldo;
			dataTableSettings.Rows[0][dataColumnSettingsBalansMoneyId]=id;
			Money money=new Money();
			money.rest=saldo.ToString(new CultureInfo("en-US"));
			money.spent=System.Math.Round(spent,2).ToString(new CultureInfo("en-US"));
			return money;
		}
		/// <summary>
		/// Refills the list from arrOrdders: date, title, and amount and currency name joined by
		/// one space, which OpenFrmEditOrder and DeleteSelectedOrder split apart again at the first
		/// space.
		/// </summary>
		private void LoadListView()
		{
			listView1.Items.Clear();

			string[] strName;
			ListViewItem listViewItem;
			foreach (Order order in arrOrdders)
			{
				strName=new string[3] {order.date, order.title, order.amount+" "+order.money};
				listViewItem=new ListViewItem(strName);
				if (order.isIncome)
					listViewItem.ImageIndex=1;
				else
					listViewItem.ImageIndex=2;
				listView1.Items.Add(listViewItem);
			}
			ShowBalace();
		}
		/// <summary>
		/// Shows the spent and rest strings of the Money whose id is stored as the balance
		/// currency; with no match both texts are empty. It reads arrMoney, so balances must be
		/// kept current there, not only in the table.
		/// </summary>
		private void ShowBalace()
		{
			int currentMoneyId=Convert.ToInt32(dataTableSettings.Rows[0][dataColumnSettingsBalansMoneyId]);
			string rest="";
			string spent="";
			foreach(Money money in arrMoney)
			{
				if(money.id==currentMoneyId)
				{
					rest=money.rest;
					spent=money.spent;
					break;
				}
			}
			btnRest.Text=rest;
			btnSpent.Text=spent;
			btnValute.Text=GetMoneyNameById(currentMoneyId);
			btnValute.Refresh();
			btnRest.Refresh();
			btnSpent.Refresh();
		}
		int loadTryes=0;
		/// <summary>
		/// Loads gpdata.gpa from the program folder; if it is absent there but present in the
		/// working folder, it is read and moved into the program folder. When neither exists after
		/// ten checks, a new data set is created and saved; otherwise the method calls itself
		/// again, counting calls in loadTryes, and the message appears when that count reaches 10.
		/// </summary>
		private void LoadDataFromXML()
		{
			if(loadTryes==10)
			{
                MessageBox.Show("Не удалось открыть файл с данными. Если ошибка повторяется - выполните перезагрузите.");
			}
			// Clear empties the rows of every table, so a repeated load does not add to existing
			// rows.
			dataSetMyMoney.Clear();
			if(File.Exists(GetAppPath()+"gpdata.gpa"))
			{
				dataSetMyMoney.ReadXml(GetAppPath()+"gpdata.gpa");
			}
			else
			{
				if(File.Exists("gpdata.gpa"))
				{
					dataSetMyMoney.ReadXml("gpdata.gpa");
					// The file is moved after reading, so later loads and saves use the
					// program-folder copy.
					FileInfo fileInfo=new FileInfo("gpdata.gpa");
					fileInfo.MoveTo(GetAppPath()+"gpdata.gpa");
				}
				else
				{
					int i=0;
					for(i=0; i<10; i++)
					{
						if(File.Exists("gpdata.gpa") || File.Exists(GetAppPath()+"gpdata.gpa"))
						{
							break;
						}
					}
					if(i==10)
					{
						CreateNewData();
						SaveDataIntoXML();	
					}
					else
					{
						loadTryes++;
						LoadDataFromXML();
					}
				}
			}
		}
		/// <summary>
		/// Warns that no data file was found, then fills a fresh set: one settings row with zero
		/// ids and a 30-day list, four currencies and nineteen categories. Because auto-increment
		/// ids start at 0, the stored last and balance ids of 0 point at the first currency and
		/// category added.
		/// </summary>
		private void CreateNewData()
		{
			MessageBox.Show("Файл с данными не найден. Файл был удален либо приложение запускается впервые. Будет создан новый файл данных.", "Внимание!");	
			
			dataSetMyMoney.Clear();

			// The settings row is added before anything reads Rows[0].
			DataRow rowSet = dataTableSettings.NewRow();
			rowSet[dataColumnSettingsLastGoodsId]	= 0;
			rowSet[dataColumnSettingsLastMoneyId]	= 0;
			rowSet[dataColumnSettingsDayCountInList]= 30;
			rowSet[dataColumnSettingsBalansMoneyId] = 0;
			dataTableSettings.Rows.Add(rowSet);
			string[] arrayOfStrings;
			arrayOfStrings=new string[4]{"UAH","USD","EUR","RUR"};
			foreach (string item in arrayOfStrings)
			{
				this.AddMoney(item, true, false);
			}
			arrayOfStrings=new string[19]{"Разное","Транспорт","Развлечения","Продукты", "Парикмахерская", "Одежда", "Обувь", 
											"Телефон", "Жилье", "ЗП", "Аптека", "Отдых", "Бензин", "Гигиена", "Кино", "Завтрак",
											 "Пиво", "Обмен валют", "Квартира"};
			foreach (string item in arrayOfStrings)
			{
				this.AddGoods(item, false);
			}
             
			SaveDataIntoXML();	

		}
		/// <summary>
		/// Directory of the running module with a trailing backslash, so a file name can be
		/// appended directly.
		/// </summary>
		private string GetAppPath()
		{
			string appPath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
			appPath = System.IO.Path.GetDirectoryName(appPath);
			if (!appPath.EndsWith(@"\"))
			{
				appPath += @"\";
			}
			return appPath;
		}
		/// <summary>
		/// Copies the current list column widths into the settings row first, so they are saved
		/// with the data. If writing fails, Retry calls this method again, and Cancel leaves the
		/// file unwritten.
		/// </summary>
		private void SaveDataIntoXML()
		{
			dataTableSettings.Rows[0][dataColumnSettingsLVCol1]=listView1.Columns[0].Width;
			dataTableSettings.Rows[0][dataColumnSettingsLVCol2]=listView1.Columns[1].Width;
			dataTableSettings.Rows[0][dataColumnSettingsLVCol3]=listView1.Columns[2].Width;
			try 
			{
				dataSetMyMoney.WriteXml(GetAppPath()+"gpdata.gpa");
			}
			catch(Exception)
			{
				DialogResult ret=	MessageBox.Show("Не удается сохранить изменения. Проверте, не закончилось ли дисковое пространство", "",
					MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				if(ret==DialogResult.Retry)
					SaveDataIntoXML();
			}
		}
		/// <summary>
		/// Doubles single quotes so a name can sit inside a quoted DataTable filter literal: it's
		/// becomes it''s. A null passes through unchanged.
		/// </summary>
		private string EscapeFilterValue(string value)
		{
			if(value==null)
				return value;
			return value.Replace("'", "''");
		}
		/// <summary>
		/// Returns the id of the currency with this name, adding it first if it is not there yet.
		/// Duplicate names are never added, which also matches the unique constraint on the name
		/// column; an existing name gets the isDelete flag, so one added again is not deleted.
		/// </summary>
		private int AddMoney(string name, bool isActive, bool isDelete)
		{
			// The rows found here are only used when the name already exists.
			string filter="name ='"+EscapeFilterValue(name)+"'";
			DataRow[] rowMoney=dataTableMoney.Select(filter);
			int resultMoneyId=0;
			if (GetMoneyIdByName(name)==-1)
			{
				DataRow rowMon = dataTableMoney.NewRow();
				rowMon[dataColumnMoneyName]			= name;
				rowMon[dataColumnMoneyIsActive]		= isActive;
				rowMon[dataColumnMoneyIsDeleted]	= isDelete;
				rowMon[dataColumnMoneySpent]		= 0;
				rowMon[dataColumnMoneyRest]			= 0;
				// NewRow already assigns the next auto-increment value, so the id can be read
				// before the row is added.
				resultMoneyId=(int)rowMon[dataColumnMoneyId];
				dataTableMoney.Rows.Add(rowMon);
			}
			else
			{
				resultMoneyId=GetMoneyIdByName(name);
				rowMoney[0][dataColumnMoneyIsDeleted]=isDelete;
			}
			return resultMoneyId;
		}

		/// <summary>
		/// Writes arrGoods back to TableGoods. An id of 0 or more is an existing row and gets its
		/// name and deleted flag; a negative id has no row yet, so AddGoods inserts it and the
		/// entry takes the real id. The last such non-deleted entry becomes the default category
		/// for new records.
		/// </summary>
		private void UpdateGoodsTable()
		{
			foreach (Goods item in arrGoods)
			{
				if (item.id>=0)
				{
					string filter="goods_id = " + item.id;
					DataRow[] row=dataTableGoods.Select(filter);
					row[0][dataColumnGoodsIsDeleted]	= item.isDeleted;
					row[0][dataColumnGoodsName]			= item.name;
				}
				else
				{
					int id=AddGoods(item.name, item.isDeleted);
					item.id=id;
					if (!item.isDeleted)
					{
						dataTableSettings.Rows[0][dataColumnSettingsLastGoodsId]=id;
					}
				}
			}
			arrGoods.Sort(new ArrGoodsItemComparer());
		}
		/// <summary>
		/// Same for currencies; for existing rows the spent and rest strings are parsed back with
		/// en-US, so '.' is the decimal point.
		/// </summary>
		private void UpdateMoneyTable()
		{
			foreach (Money item in arrMoney)
			{
				if (item.id>=0)
				{
					string filter="money_id = " + item.id;
					DataRow[] row=dataTableMoney.Select(filter);
					row[0][dataColumnMoneyIsDeleted]	= item.isDeleted;
					
					row[0][dataColumnMoneyName]			= item.name;
					row[0][dataColumnMoneyIsActive]		= item.isActive;
					row[0][dataColumnMoneySpent]		= Double.Parse(item.spent, new CultureInfo("en-US"));
					row[0][dataColumnMoneyRest]			= Double.Parse(item.rest, new CultureInfo("en-US"));
				}
				else
				{
					int id=AddMoney(item.name, item.isActive, item.isDeleted);
					item.id=id;
					if (!item.isDeleted)
					{
						dataTableSettings.Rows[0][dataColumnSettingsLastMoneyId]=id;
					}
				}
			}
			arrMoney.Sort(new ArrMoneyItemComparer());
		}
		/// <summary>
		/// Copies the fields the settings form can change into the settings row; the flag is stored
		/// as 1 or 0, matching the "1" check in the constructor.
		/// </summary>
		private void UpdateSettingsTable()
		{
			dataTableSettings.Rows[0][dataColumnSettingsDayCountInList]=daysCount;
            dataTableSettings.Rows[0][dataColumnSettingsEnableTouchPad]=enableTouchPad;
			dataTableSettings.Rows[0][dataColumnSettingsEnableComments]=enableComments;
			if(isPassword)
				dataTableSettings.Rows[0][dataColumnSettingsIsPassword]=1;
			else dataTableSettings.Rows[0][dataColumnSettingsIsPassword]=0;
			dataTableSettings.Rows[0][dataColumnSettingsPassword]=password;
		}
		/// <summary>
		/// Opens the settings dialog with the current lists and values. On OK it copies back the
		/// period, input options and password, writes the lists and settings to the tables, and
		/// reloads the records for the period code when the form reports edits or the period
		/// changed. The lists are passed as references, so whatever the dialog changes in them is
		/// what UpdateGoodsTable and UpdateMoneyTable write.
		/// </summary>
		private void OpenFormConfig()
		{
			FormGoodsAndValute frmConf=new FormGoodsAndValute(arrGoods, arrMoney, daysCount, enableTouchPad, enableComments, isPassword, password);
			if(frmConf.ShowDialog()==DialogResult.OK)
			{
				// Kept to detect a changed period.
				int prevDays=daysCount;
				daysCount=frmConf.Days;
				enableTouchPad=frmConf.EnableTouchPad;
				enableComments=frmConf.EnableComments;
				isPassword=frmConf.IsPassword;
				password=frmConf.Password;
				UpdateGoodsTable();
				UpdateMoneyTable();
				UpdateSettingsTable();
				if(frmConf.IsWasEdit || prevDays!=daysCount)
				{
					arrOrdders.Clear();
					arrOrdders=LoadOrdersToArrByTwoDate(daysCount);
					SortMyArray(currSortType);
					LoadListView();
				}
			}
			frmConf.Dispose();
		}
		/// <summary>
		/// Returns -1 when no currency has that name, which callers test as not found.
		/// </summary>
		private int GetMoneyIdByName(string name)
		{
			string filter="name ='"+EscapeFilterValue(name)+"'";
			DataRow[] rows=dataTableMoney.Select(filter);
			if (rows.Length>0)
				return (int)rows[0][dataColumnMoneyId];
			else
				return -1;
		}
		/// <summary>
		/// Returns null for an unknown id; callers use the result as a display name.
		/// </summary>
		private string GetMoneyNameById(int id)
		{
			string filter="money_id = "+id;
			DataRow[] rows=dataTableMoney.Select(filter);
			if (rows.Length>0)
				return (string)rows[0][dataColumnMoneyName];
			else
				return null;
		}
		/// <summary>
		/// Unlike AddMoney, the id is read after Rows.Add; both give the AutoIncrement value. An
		/// existing name returns its id and gets the isDelete flag, as in AddMoney.
		/// </summary>
		private int AddGoods(string name, bool isDelete)
		{
			int resultGoodsId;
			if (GetGoodsIdByName(name)==-1)
			{
				DataRow newRow=dataTableGoods.NewRow();
				newRow[dataColumnGoodsName]=name;
				newRow[dataColumnGoodsIsDeleted]=isDelete;
				dataTableGoods.Rows.Add(newRow);
				resultGoodsId=(int)newRow[dataColumnGoodsId];
			}
			else
			{
				resultGoodsId=GetGoodsIdByName(name);
				dataTableGoods.Select("goods_id = "+resultGoodsId)[0][dataColumnGoodsIsDeleted]=isDelete;
			}
			return resultGoodsId;
		}
		/// <summary>
		/// Matches names exactly, deleted categories included, so AddGoods reuses an existing name
		/// instead of adding it again.
		/// </summary>
		private int GetGoodsIdByName(string name)
		{
			string filter="name ='"+EscapeFilterValue(name)+"'";
			DataRow[] rows=dataTableGoods.Select(filter);
			if (rows.Length>0)
				return (int)rows[0][dataColumnGoodsId];
			else
				return -1;
		}
		private string GetGoodsNameById(int id)
		{
			string filter="goods_id = "+id;
			DataRow[] rows=dataTableGoods.Select(filter);
			if (rows.Length>0)
				return (string)rows[0][dataColumnGoodsName];
			else
				return null;
		}
		/// <summary>
		/// Inserts a record row, puts its Order at the front of arrOrdders and updates the
		/// currency. An expense is passed as a positive value and an income as a negative one, the
		/// sign ChangeMoneyBalance expects. Returns the new order id; the list is not re-sorted
		/// here.
		/// </summary>
		private int AddOrder(DateTime date, int goodsId, double amount, int moneyId, bool isIncome, string comm)
		{
			DataRow row = dataTableOrders.NewRow();
			row[dataColumnOrdersDate]		= date;
			row[dataColumnOrdersGoodsId]	= goodsId;
			row[dataColumnOrdersMoneyId]	= moneyId;
			row[dataColumnOrderAmount]		= amount;
			row[dataColumnOrdersIsIncome]	= isIncome;
			row[dataColumnOrdersComments]	= comm;
			dataTableOrders.Rows.Add(row);
			int ret=(int)row[dataColumnOrdersId];

			CultureInfo culture= new CultureInfo("en-US");
			Order order=new Order(ret, date, GetGoodsNameById(goodsId), amount.ToString(culture), GetMoneyNameById(moneyId), isIncome, comm);
			arrOrdders.Insert(0, order);
		
			double spentValue;
			if(isIncome) spentValue=-amount;
			else spentValue=amount;
			ChangeMoneyBalance(moneyId, spentValue);
			return ret;
		}
		/// <summary>
		/// Replaces a record: the old Order is removed from arrOrdders and the new one is put at
		/// the same index. The old amount is taken back from the old currency with
		/// DeleteMoneyBalance, then the new amount is applied to the new currency, so changing the
		/// currency moves the amount between balances.
		/// </summary>
		private void EditOrder(int id, DateTime date, int goodsId, double amount, int moneyId, bool isIncome, string comm)
		{
			string oldAmount="";
			bool oldIsIncome=false;
			int oldMoneyId=-1;
			int i=0;
			for (; i<arrOrdders.Count; i++)
			{
				if (((Order)arrOrdders[i]).id==id)
				{
					oldAmount=((Order)arrOrdders[i]).amount;
					oldIsIncome=((Order)arrOrdders[i]).isIncome;
					// The old currency is found by name, since Order only carries the name.
					oldMoneyId=GetMoneyIdByName(((Order)arrOrdders[i]).money);
					arrOrdders.RemoveAt(i);
					break;
				}
			}
			string filter="order_id = "+id;
			DataRow[] rows=dataTableOrders.Select(filter);
			Order order=null;
			CultureInfo culture= new CultureInfo("en-US");
			if (rows.Length>0)
			{
				rows[0][dataColumnOrdersDate]		= date;
				rows[0][dataColumnOrdersGoodsId]	= goodsId;
				rows[0][dataColumnOrdersMoneyId]	= moneyId;
				rows[0][dataColumnOrderAmount]		= amount;
				rows[0][dataColumnOrdersIsIncome]	= isIncome;
				rows[0][dataColumnOrdersComments]	= comm;
				order=new Order(id, date, GetGoodsNameById(goodsId), amount.ToString(culture), GetMoneyNameById(moneyId), isIncome, comm);
				arrOrdders.Insert(i, order);
			}
			else MessageBox.Show("Проблема в функции:\nEditOrder(int id, DateTime date, int goodsId, double amount, int moneyId, bool isIncome)");
			// The old amount text was formatted with en-US, so it parses back with the same
			// culture; an old income turns negative, matching the sign AddOrder used.
			double spentValue=double.Parse(oldAmount, culture.NumberFormat);
			if (oldIsIncome)
				spentValue=-spentValue;
			DeleteMoneyBalance(oldMoneyId, spentValue);
			if(order.isIncome) spentValue=-amount;
			else spentValue=amount;
			ChangeMoneyBalance(moneyId, spentValue);
		}
		/// <summary>
		/// Undoes ChangeMoneyBalance for one amount. A positive value, an expense, leaves spent and
		/// goes back to rest; a negative value, an income, is taken off rest. With spent 15 and
		/// rest 85, undoing an expense of 5 gives 10 and 95. The Money in arrMoney and the money
		/// row both get the rounded values; an unknown id changes nothing.
		/// </summary>
		private void DeleteMoneyBalance(int moneyId, double spentValue)
		{
			Money currentMoney=null;
			foreach(Money money in arrMoney)
			{
				if(money.id==moneyId)
				{
					currentMoney=money;
					break;
				}
			}
			if(currentMoney==null)
				return;
			CultureInfo culture= new CultureInfo("en-US");
			double spent=Double.Parse(currentMoney.spent, culture.NumberFormat);
			double rest=Double.Parse(currentMoney.rest, culture.NumberFormat);

			string finder="money_id = "+moneyId;
			DataRow[] rowMoney=dataTableMoney.Select(finder);
			if(spentValue>0)
			{
				spent-=spentValue;
				rest+=spentValue;
			}
			else rest-=Math.Abs(spentValue);
			rowMoney[0][dataColumnMoneySpent]=System.Math.Round(spent,2);
			rowMoney[0][dataColumnMoneyRest]=System.Math.Round(rest,2);
			currentMoney.spent=System.Math.Round(spent,2).ToString(new CultureInfo("en-US"));
			currentMoney.rest=System.Math.Round(rest,2).ToString(new CultureInfo("en-US"));
		}
		/// <summary>
		/// Applies one amount to a currency: a positive value is an expense, added to spent and
		/// taken from rest; zero or a negative value is an income whose size is added to rest.
		/// Starting from spent 10 and rest 90, an expense of 5 gives 15 and 85, while an income of
		/// 20 gives rest 110. The same numbers go to arrMoney and the money row.
		/// </summary>
		private void ChangeMoneyBalance(int moneyId, double spentValue)
		{
			Money currentMoney=null;
			foreach(Money money in arrMoney)
			{
				if(money.id==moneyId)
				{
					currentMoney=money;
					break;
				}
			}
			if(currentMoney==null)
				return;
			CultureInfo culture= new CultureInfo("en-US");
			double spent=Double.Parse(currentMoney.spent, culture.NumberFormat);
			double rest=Double.Parse(currentMoney.rest, culture.NumberFormat);

			string finder="money_id = "+moneyId;
			DataRow[] rowMoney=dataTableMoney.Select(finder);
			if(spentValue>0)
			{
				spent+=spentValue;
				rest-=spentValue;
			}
			else rest+=Math.Abs(spentValue);
			rowMoney[0][dataColumnMoneySpent]=System.Math.Round(spent,2);
			rowMoney[0][dataColumnMoneyRest]=System.Math.Round(rest,2);
			currentMoney.spent=System.Math.Round(spent,2).ToString(new CultureInfo("en-US"));
			currentMoney.rest=System.Math.Round(rest,2).ToString(new CultureInfo("en-US"));
		}
		/// <summary>
		/// Starts a new record with the last used category and currency preselected and no old
		/// values.
		/// </summary>
		private void OpenFormRegOrder()
		{
			orderIdForEdit=-1;
			RegOrEditOrder(GetGoodsNames(), GetMoneyNames(), GetLastMoneyName(), GetLastGoodsName(), "", false, null, "");
		}

		/// <summary>
		/// Shows the record dialog, titled for a new record when orderIdForEdit is -1 and for
		/// editing otherwise. On OK the chosen currency and category become the defaults for the
		/// next record, the record is added or edited with ids looked up from the chosen names, and
		/// the list is redrawn without re-sorting.
		/// </summary>
		private void RegOrEditOrder(string[] goodsNames, string[] moneyNames, string lastMoneyName, string lastGoodsName, string oldAmount, bool oldIsIncome, string oldDate, string oldComments)
		{
			FormOrder frmOrder=new FormOrder(goodsNames, moneyNames, lastMoneyName, lastGoodsName, oldAmount, oldIsIncome, oldDate, oldComments, enableComments, enableTouchPad);
			if(orderIdForEdit==-1) frmOrder.Text="Новая запись";
			else frmOrder.Text="Редактирование";
			if(frmOrder.ShowDialog()==DialogResult.OK)
			{
				double amount=frmOrder.Amount;
				DateTime date=frmOrder.Date;
				bool isIncome=frmOrder.IsIncome;
				string title=frmOrder.Title;
				string moneyName=frmOrder.MoneyName;
				string comments=frmOrder.Comments;
				dataTableSettings.Rows[0][dataColumnSettingsLastMoneyId]=GetMoneyIdByName(moneyName);
				dataTableSettings.Rows[0][dataColumnSettingsLastGoodsId]=GetGoodsIdByName(title);
				if(orderIdForEdit==-1)
					AddOrder(date, GetGoodsIdByName(title), amount, GetMoneyIdByName(moneyName), isIncome, comments);
				else
				{
					EditOrder(orderIdForEdit, date, GetGoodsIdByName(title), amount, GetMoneyIdByName(moneyName), isIncome, comments);
					orderIdForEdit=-1;
				}
				LoadListView();
			}
			frmOrder.Dispose();
		}
		/// <summary>
		/// The array has one slot per category, but only non-deleted names are packed at the front,
		/// so trailing slots stay null when some categories are deleted.
		/// </summary>
		private string[] GetGoodsNames()
		{
			string[] goodsNames=new string[arrGoods.Count];
			int i=0;
			foreach (Goods goods in arrGoods)
			{
				if (!goods.isDeleted)
				{
					goodsNames[i]=goods.name;
					i++;
				}
			}
			return goodsNames;
		}
		/// <summary>
		/// Same packing for currency names.
		/// </summary>
		private string[] GetMoneyNames()
		{
			string[] moneyNames=new string[arrMoney.Count];
			int i=0;
			foreach (Money money in arrMoney)
			{
				if (!money.isDeleted)
				{
					moneyNames[i]=money.name;
					i++;
				}
			}
			return moneyNames;
		}
		/// <summary>
		/// Needs a currency row with the stored last id; CreateNewData sets it to 0, the first
		/// currency's id.
		/// </summary>
		private string GetLastMoneyName()
		{
			int i=(int)dataTableSettings.Rows[0][dataColumnSettingsLastMoneyId];
			string filter="money_id ="+i;
			DataRow[] rows=dataTableMoney.Select(filter);
			return rows[0][dataColumnMoneyName].ToString();
		}
		private string GetLastGoodsName()
		{
			int i=(int)dataTableSettings.Rows[0][dataColumnSettingsLastGoodsId];
			string filter="goods_id ="+i;
			DataRow[] rows=dataTableGoods.Select(filter);
			return rows[0][dataColumnGoodsName].ToString();
		}

		/// <summary>
		/// Accepts the four period codes or 1 to 999 days; anything else, such as 0 or 1000,
		/// becomes 30.
		/// </summary>
		private int GetDaysCount()
		{
			int resultValue=(int)dataTableSettings.Rows[0][dataColumnSettingsDayCountInList];
			if(resultValue!=-30 && resultValue!=-90 && resultValue!=-360 && resultValue!=-888)
				if (resultValue<1 || resultValue>999)
					resultValue=30;
			return resultValue;
		}
		
		/// <summary>
		/// Everything changed in memory is written to the file when the window closes.
		/// </summary>
		private void MainForm_Closed(object sender, System.EventArgs e)
		{
			SaveDataIntoXML();
		}

		/// <summary>
		/// Rebuilds the selected record's values from the row texts: a third column of "12.5 UAH"
		/// splits at its first space into "12.5" and "UAH", and icon index 1 means income. The
		/// Order matching all five values supplies the id and comments; when several records are
		/// equal, the last match is used.
		/// </summary>
		private void OpenFrmEditOrder()
		{
			if(listView1.SelectedIndices.Count>0)
			{
				int index=listView1.SelectedIndices[0];
				string date=listView1.Items[index].SubItems[0].Text;
				string goodsTitle=listView1.Items[index].SubItems[1].Text;
				string amount=listView1.Items[index].SubItems[2].Text;
				string moneyName=amount;
				bool isIncome=false;
				if(listView1.Items[index].ImageIndex==1)
					isIncome=true;
				int j=amount.IndexOf(" ");
				amount=amount.Substring(0,j);
				moneyName=moneyName.Substring(j+1, moneyName.Length-j-1);
				Order order=new Order();
				foreach(Order item in arrOrdders)
				{
					if(item.date==date && item.title==goodsTitle && item.amount==amount && item.money==moneyName && item.isIncome==isIncome)
					{
						orderIdForEdit=item.id;
						order=item;
					}
				}
				RegOrEditOrder(GetGoodsNames(), GetMoneyNames(), moneyName, goodsTitle, amount, isIncome, date, order.comments);
			}
		}
		/// <summary>
		/// After confirmation, finds the Order by the same five values as OpenFrmEditOrder, removes
		/// it from arrOrdders and its row from the table, and takes its amount back from the
		/// currency, an income as a negative value.
		/// </summary>
		private void DeleteSelectedOrder()
		{
			if(listView1.SelectedIndices.Count>0)
			{
				int index=listView1.SelectedIndices[0];
				string date=listView1.Items[index].SubItems[0].Text;
				string goodsTitle=listView1.Items[index].SubItems[1].Text;
				DialogResult ret=MessageBox.Show("Удалить \""+goodsTitle+"\"?", "Удаление", 
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if(ret==DialogResult.Cancel)
					return;
				string amount=listView1.Items[index].SubItems[2].Text;
				string moneyName=amount;
				bool isIncome=false;
				if(listView1.Items[index].ImageIndex==1)
					isIncome=true;
				int j=amount.IndexOf(" ");
				amount=amount.Substring(0,j);
				moneyName=moneyName.Substring(j+1, moneyName.Length-j-1);
				int orderIdForDel=-1;
				foreach(Order item in arrOrdders)
				{
					if(item.date==date && item.title==goodsTitle && item.amount==amount && item.money==moneyName && item.isIncome==isIncome)
					{
						orderIdForDel=item.id;
						arrOrdders.Remove(item);
						break;
					}
				}
				if(orderIdForDel!=-1)
					DeleteOrderById(orderIdForDel);
				else MessageBox.Show("Проблема в функции:\nDeleteOrder()");
				CultureInfo culture= new CultureInfo("en-US");
				double spentValue=double.Parse(amount, culture.NumberFormat);
				if(isIncome)
					spentValue=-spentValue;
				DeleteMoneyBalance(GetMoneyIdByName(moneyName), spentValue);
				LoadListView();
			}
		}
		/// <summary>
		/// Delete marks the row as deleted, so later Select calls no longer return it.
		/// </summary>
		private void DeleteOrderById(int orderIdForDel)
		{
			string filter="order_id = "+orderIdForDel;
			DataRow[] rows=dataTableOrders.Select(filter);
			rows[0].Delete();
		}
		/// <summary>
		/// Clicking the sorted column again reverses it: with currSortType 1, a click on the first
		/// column gives -1 and another gives 1. The choice is stored in the settings row.
		/// </summary>
		private void listView1_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			if(currSortType == e.Column+1)
			{
				SortMyArray(-(e.Column+1));
				currSortType=-(e.Column+1);
			}
			else
			{
				SortMyArray(e.Column+1);
				currSortType=e.Column+1;
			}
			dataTableSettings.Rows[0][dataColumnSettingsSortBy]=currSortType;
			LoadListView();
		}
		/// <summary>
		/// Sorts with ArrOrderItemComparer keyed by |sortType|-1 and reverses for negative values,
		/// so -3 sorts with key 2 and then reverses; the type is also recorded.
		/// </summary>
		private void SortMyArray(int sortType)
		{
			arrOrdders.Sort(new ArrOrderItemComparer(Math.Abs(sortType)-1));
			if(sortType<0)
				arrOrdders.Reverse();
			currSortType=sortType;
		}

		/// <summary>
		/// Shared by all suffix-1 pictures and told apart by Name, so the names set in
		/// InitializeComponent must match these strings. A press swaps in the pressed picture;
		/// delete and edit do nothing while their suffix-3 picture shows.
		/// </summary>
		private void pictureBoxAddOrder1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			imageMouseDown=true;
			PictureBox	currentPictureBox= (PictureBox)sender;
			switch(currentPictureBox.Name)
			{
				case "pictureBoxAddOrder1":
					pictureBoxAddOrder1.Visible=false;
					pictureBoxAddOrder2.Visible=true;
					break;
				case "pictureBoxDel1":
					if(!pictureBoxDel3.Visible)
					{
						pictureBoxDel1.Visible=false;
						pictureBoxDel2.Visible=true;
					}
					break;
				case "pictureBoxEdit1":
					if(!pictureBoxEdit3.Visible)
					{
						pictureBoxEdit1.Visible=false;
						pictureBoxEdit2.Visible=true;
					}
					break;
				case "pictureBoxConf1":
					pictureBoxConf1.Visible=false;
					pictureBoxConf2.Visible=true;
					break;
				case "pictureBoxReport1":
					pictureBoxReport1.Visible=false;
					pictureBoxReport2.Visible=true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// On release the normal picture returns, and the action runs only when the pointer is
		/// still within the picture's bounds, so dragging off cancels it. The flag is cleared in
		/// every case.
		/// </summary>
		private void pictureBoxAddOrder1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(imageMouseDown)
			{
				PictureBox	currentPictureBox= (PictureBox)sender;
				switch(currentPictureBox.Name)
				{
					case "pictureBoxAddOrder1":
						pictureBoxAddOrder1.Visible=true;
						pictureBoxAddOrder2.Visible=false;
						if(!(e.X<0 || e.X>currentPictureBox.Size.Width || e.Y<0 || e.Y>currentPictureBox.Size.Height))
							OpenFormRegOrder();
						break;
					case "pictureBoxDel1":
						if(!pictureBoxDel3.Visible)
						{
							pictureBoxDel1.Visible=true;
							pictureBoxDel2.Visible=false;
							if(!(e.X<0 || e.X>currentPictureBox.Size.Width || e.Y<0 || e.Y>currentPictureBox.Size.Height))
								DeleteSelectedOrder();
						}
						break;
					case "pictureBoxEdit1":
						if(!pictureBoxEdit3.Visible)
						{
							pictureBoxEdit1.Visible=true;
							pictureBoxEdit2.Visible=false;
							if(!(e.X<0 || e.X>currentPictureBox.Size.Width || e.Y<0 || e.Y>currentPictureBox.Size.Height))
								OpenFrmEditOrder();
						}
						break;
					case "pictureBoxConf1":
						pictureBoxConf1.Visible=true;
						pictureBoxConf2.Visible=false;
						if(!(e.X<0 || e.X>currentPictureBox.Size.Width || e.Y<0 || e.Y>currentPictureBox.Size.Height))
							OpenFormConfig();
						break;
					case "pictureBoxReport1":
						pictureBoxReport1.Visible=true;
						pictureBoxReport2.Visible=false;
						if(!(e.X<0 || e.X>currentPictureBox.Size.Width || e.Y<0 || e.Y>currentPictureBox.Size.Height))
							OpenReportForm();
						break;
					default:
						break;
				}
			}
			imageMouseDown=false;
		}

		/// <summary>
		/// While pressed, shows the pressed picture when the pointer is inside and the normal one
		/// once it leaves, so the user sees whether a release would act.
		/// </summary>
		private void pictureBoxAddOrder1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if(imageMouseDown)
			{
				PictureBox currentPictureBox= (PictureBox)sender;
				PictureBox nextPictureBox=null;
				switch(currentPictureBox.Name)
				{
					case "pictureBoxAddOrder1":
						nextPictureBox=pictureBoxAddOrder2;
						break;
					case "pictureBoxDel1":
						if(!pictureBoxDel3.Visible)
						{
							nextPictureBox=pictureBoxDel2;
						}
						break;
					case "pictureBoxEdit1":
						if(!pictureBoxEdit3.Visible)
						{
							nextPictureBox=pictureBoxEdit2;
						}
						break;
					case "pictureBoxConf1":
						nextPictureBox=pictureBoxConf2;
						break;
					case "pictureBoxReport1":
						nextPictureBox=pictureBoxReport2;
						break;
					default:
						break;
				}
				if(nextPictureBox==null)
					return;
				if(!(e.X<0 || e.X>currentPictureBox.Size.Width || e.Y<0 || e.Y>currentPictureBox.Size.Height))
				{
					currentPictureBox.Visible=false;
					nextPictureBox.Visible=true;
				}
				else
				{
					currentPictureBox.Visible=true;
					nextPictureBox.Visible=false;
				}
			}
		}

		/// <summary>
		/// Shows the usable delete and edit pictures only while a row is selected, and otherwise
		/// their suffix-3 pictures, which the mouse handlers leave inactive.
		/// </summary>
		private void listView1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(listView1.SelectedIndices.Count>0)
			{
				pictureBoxDel3.Visible=false;
				pictureBoxDel2.Visible=false;
				pictureBoxDel1.Visible=true;
				pictureBoxEdit3.Visible=false;
				pictureBoxEdit2.Visible=false;
				pictureBoxEdit1.Visible=true;
			}
			else
			{
				pictureBoxDel3.Visible=true;
				pictureBoxDel2.Visible=false;
				pictureBoxDel1.Visible=false;
				pictureBoxEdit3.Visible=true;
				pictureBoxEdit2.Visible=false;
				pictureBoxEdit1.Visible=false;
			}
		}

		/// <summary>
		/// Opens the report dialog with the start of the shown period, owned by this form.
		/// </summary>
		private void OpenReportForm()
		{
			FormReport frmReport=new FormReport(dateStart);
			frmReport.Owner=this;
 			frmReport.ShowDialog();
			frmReport.Dispose();
		}

		
		private void menuItemConfig_Click(object sender, System.EventArgs e)
		{
			OpenFormConfig();
		}

		private void menuItemNew_Click(object sender, System.EventArgs e)
		{
			OpenFormRegOrder();
		}

		private void menuItemEdit_Click(object sender, System.EventArgs e)
		{
			OpenFrmEditOrder();
		}

		private void menuItemDel_Click(object sender, System.EventArgs e)
		{
			DeleteSelectedOrder();
		}

		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void menuItemReport_Click(object sender, System.EventArgs e)
		{
			OpenReportForm();
		}

		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			FormAbout frma = new FormAbout();
			
			frma.ShowDialog();
			frma.Dispose();
		}
		/// <summary>
		/// Picks the next non-deleted currency after the stored balance currency, wrapping to the
		/// first; an unknown stored id also gives the first. With ids 0, 1 and 2 and 2 stored, the
		/// next is 0. With no currencies the stored id stays.
		/// </summary>
		private void ChangeViewMoneyBalance()
		{
			int currentMoneyId=(int)dataTableSettings.Rows[0][dataColumnSettingsBalansMoneyId];
			ArrayList arrCurrentMoney=new ArrayList();
			foreach(Money m in arrMoney)
			{
				if(!m.isDeleted)
					arrCurrentMoney.Add(m);
			}
			int nextMoneyId=currentMoneyId;
			for(int i=0; i<arrCurrentMoney.Count; i++)
			{
				if(currentMoneyId==((Money)arrCurrentMoney[i]).id)
				{
					if(i==arrCurrentMoney.Count-1)
						nextMoneyId=((Money)arrCurrentMoney[0]).id;
					else
						nextMoneyId=((Money)arrCurrentMoney[i+1]).id;
					break;
				}
			}
			if(nextMoneyId==currentMoneyId && arrCurrentMoney.Count!=0)
				nextMoneyId=((Money)arrCurrentMoney[0]).id;

			dataTableSettings.Rows[0][dataColumnSettingsBalansMoneyId]=nextMoneyId;
		}

		/// <summary>
		/// Recomputes every currency from all its records and copies the results into arrMoney.
		/// Since CalculateBalance also sets the balance currency, the last currency in arrMoney
		/// ends up as the shown one. The button is hidden in InitializeComponent.
		/// </summary>
		private void btnCalc_Click(object sender, EventArgs e)
		{
			foreach(Money m in arrMoney)
			{
				Money money=CalculateBalance(m.id);
				m.rest=money.rest;
				m.spent=money.spent;
				
			}
		}

		/// <summary>
		/// Left and Right page the period back and forward, and Enter edits the selected record;
		/// KeyPreview lets the form see these keys.
		/// </summary>
		private void MainForm_KeyDown(object sender, KeyEventArgs e)
		{
			if(e.KeyCode==Keys.Left)
			{
				ShowOrdersPeriodPrevOrNext(-1);
			}
			if(e.KeyCode==Keys.Right)                   
			{
				ShowOrdersPeriodPrevOrNext(1);
			}
			if(e.KeyCode==Keys.Enter)
			{
				OpenFrmEditOrder();	
			}
		}

		private void MainForm_Activated(object sender, EventArgs e)
		{
			listView1.Focus();
		}

		private void MainForm_KeyUp(object sender, KeyEventArgs e)
		{
		}

		private void contextMenu1_Popup(object sender, EventArgs e)
		{
		}
		private void menuItemPeriodBack_Click(object sender, EventArgs e)
		{
			ShowOrdersPeriodPrevOrNext(-1);
		}

		private void menuItemPeriodNext_Click(object sender, EventArgs e)
		{
			ShowOrdersPeriodPrevOrNext(1);
		}

		/// <summary>
		/// Repeats the layout of InitPanelBalance for the new panel width, so the three buttons
		/// keep filling the panel.
		/// </summary>
		private void pnlBalance_Resize(object sender, EventArgs e)
		{
			btnValute.Size					= new System.Drawing.Size(pnlBalance.Width/4,pnlBalance.Height);
			btnValute.Location				= new System.Drawing.Point(0,0);

			btnRest.Size					= new System.Drawing.Size(((pnlBalance.Width-pnlBalance.Width/4)/2)+2,pnlBalance.Height);
			btnRest.Location				= new System.Drawing.Point(btnValute.Width-1,0);
			
			btnSpent.Size					= new System.Drawing.Size(1+pnlBalance.Width-pnlBalance.Width/4-((pnlBalance.Width-pnlBalance.Width/4)/2),pnlBalance.Height);
			btnSpent.Location				= new System.Drawing.Point(btnValute.Width+btnRest.Width-2,0);
		}

		
	}
	
}
