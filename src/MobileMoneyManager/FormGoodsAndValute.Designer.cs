using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace MobileMoneyManager
{
	partial class FormGoodsAndValute : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageGoods;
		private System.Windows.Forms.PictureBox pictureBoxEditGoods3;
		private System.Windows.Forms.PictureBox pictureBoxEditGoods2;
		private System.Windows.Forms.PictureBox pictureBoxEditGoods1;
		private System.Windows.Forms.PictureBox pictureBoxDelGoods3;
		private System.Windows.Forms.PictureBox pictureBoxDelGoods2;
		private System.Windows.Forms.PictureBox pictureBoxDelGoods1;
		private System.Windows.Forms.PictureBox pictureBoxAddGoods2;
		private System.Windows.Forms.PictureBox pictureBoxAddGoods1;
		private System.Windows.Forms.TextBox txtNewGoods;
		private System.Windows.Forms.TabPage tabPageMoney;
		private System.Windows.Forms.PictureBox pictureBoxEditValute3;
		private System.Windows.Forms.PictureBox pictureBoxEditValute2;
		private System.Windows.Forms.PictureBox pictureBoxEditValute1;
		private System.Windows.Forms.PictureBox pictureBoxDelValute3;
		private System.Windows.Forms.PictureBox pictureBoxDelValute2;
		private System.Windows.Forms.PictureBox pictureBoxDelValute1;
		private System.Windows.Forms.PictureBox pictureBoxAddValute2;
		private System.Windows.Forms.PictureBox pictureBoxAddValute1;
		private System.Windows.Forms.TextBox txtNewValute;
		private System.Windows.Forms.TabPage tabPageSettings;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtDaysCount;
		private System.Windows.Forms.RadioButton rbInfinity;
		private System.Windows.Forms.RadioButton rbCurYear;
		private System.Windows.Forms.RadioButton rbCurCvartal;
		private System.Windows.Forms.RadioButton rbDays;
		private System.Windows.Forms.RadioButton rbCurMonth;
		private System.Windows.Forms.Label lbDays;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ListView lvGoods;
		private System.Windows.Forms.ColumnHeader columnHeaderTitle;
		private System.Windows.Forms.ListView lvValute;
		private System.Windows.Forms.ColumnHeader columnHeaderValuteName;
		private System.Windows.Forms.CheckBox chEnableTouchPad;
		private System.Windows.Forms.CheckBox chEnableComments;
		private System.Windows.Forms.TabPage tabPageSecurity;
		private System.Windows.Forms.CheckBox chbSecurity;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtPassword;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGoodsAndValute));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageGoods = new System.Windows.Forms.TabPage();
			this.lvGoods = new System.Windows.Forms.ListView();
			this.columnHeaderTitle = new System.Windows.Forms.ColumnHeader();
			this.pictureBoxEditGoods3 = new System.Windows.Forms.PictureBox();
			this.pictureBoxEditGoods2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxEditGoods1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxDelGoods3 = new System.Windows.Forms.PictureBox();
			this.pictureBoxDelGoods2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxDelGoods1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxAddGoods2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxAddGoods1 = new System.Windows.Forms.PictureBox();
			this.txtNewGoods = new System.Windows.Forms.TextBox();
			this.tabPageMoney = new System.Windows.Forms.TabPage();
			this.lvValute = new System.Windows.Forms.ListView();
			this.columnHeaderValuteName = new System.Windows.Forms.ColumnHeader();
			this.pictureBoxEditValute3 = new System.Windows.Forms.PictureBox();
			this.pictureBoxEditValute2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxEditValute1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxDelValute3 = new System.Windows.Forms.PictureBox();
			this.pictureBoxDelValute2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxDelValute1 = new System.Windows.Forms.PictureBox();
			this.pictureBoxAddValute2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxAddValute1 = new System.Windows.Forms.PictureBox();
			this.txtNewValute = new System.Windows.Forms.TextBox();
			this.tabPageSettings = new System.Windows.Forms.TabPage();
			this.chEnableTouchPad = new System.Windows.Forms.CheckBox();
			this.chEnableComments = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDaysCount = new System.Windows.Forms.TextBox();
			this.rbInfinity = new System.Windows.Forms.RadioButton();
			this.rbCurYear = new System.Windows.Forms.RadioButton();
			this.rbCurCvartal = new System.Windows.Forms.RadioButton();
			this.rbDays = new System.Windows.Forms.RadioButton();
			this.rbCurMonth = new System.Windows.Forms.RadioButton();
			this.lbDays = new System.Windows.Forms.Label();
			this.tabPageSecurity = new System.Windows.Forms.TabPage();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.chbSecurity = new System.Windows.Forms.CheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPageGoods.SuspendLayout();
			this.tabPageMoney.SuspendLayout();
			this.tabPageSettings.SuspendLayout();
			this.tabPageSecurity.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.tabControl1.Controls.Add(this.tabPageGoods);
			this.tabControl1.Controls.Add(this.tabPageMoney);
			this.tabControl1.Controls.Add(this.tabPageSettings);
			this.tabControl1.Controls.Add(this.tabPageSecurity);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 184);
			this.tabControl1.TabIndex = 12;
			// 
			// tabPageGoods
			// 
			this.tabPageGoods.Controls.Add(this.lvGoods);
			this.tabPageGoods.Controls.Add(this.pictureBoxEditGoods3);
			this.tabPageGoods.Controls.Add(this.pictureBoxEditGoods2);
			this.tabPageGoods.Controls.Add(this.pictureBoxEditGoods1);
			this.tabPageGoods.Controls.Add(this.pictureBoxDelGoods3);
			this.tabPageGoods.Controls.Add(this.pictureBoxDelGoods2);
			this.tabPageGoods.Controls.Add(this.pictureBoxDelGoods1);
			this.tabPageGoods.Controls.Add(this.pictureBoxAddGoods2);
			this.tabPageGoods.Controls.Add(this.pictureBoxAddGoods1);
			this.tabPageGoods.Controls.Add(this.txtNewGoods);
			this.tabPageGoods.Location = new System.Drawing.Point(0, 0);
			this.tabPageGoods.Name = "tabPageGoods";
			this.tabPageGoods.Size = new System.Drawing.Size(240, 161);
			this.tabPageGoods.Text = "Наименования";
			// 
			// lvGoods
			// 
			this.lvGoods.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.lvGoods.CheckBoxes = true;
			this.lvGoods.Columns.Add(this.columnHeaderTitle);
			this.lvGoods.Location = new System.Drawing.Point(3, 3);
			this.lvGoods.Name = "lvGoods";
			this.lvGoods.Size = new System.Drawing.Size(234, 128);
			this.lvGoods.TabIndex = 11;
			this.lvGoods.View = System.Windows.Forms.View.Details;
			this.lvGoods.SelectedIndexChanged += new System.EventHandler(this.lvGoods_SelectedIndexChanged);
			this.lvGoods.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvGoods_ItemCheck);
			// 
			// columnHeaderTitle
			// 
			this.columnHeaderTitle.Text = "Название";
			this.columnHeaderTitle.Width = 199;
			// 
			// pictureBoxEditGoods3
			// 
			this.pictureBoxEditGoods3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEditGoods3.Image")));
			this.pictureBoxEditGoods3.Location = new System.Drawing.Point(187, 137);
			this.pictureBoxEditGoods3.Name = "pictureBoxEditGoods3";
			this.pictureBoxEditGoods3.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxEditGoods3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pictureBoxEditGoods2
			// 
			this.pictureBoxEditGoods2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEditGoods2.Image")));
			this.pictureBoxEditGoods2.Location = new System.Drawing.Point(187, 137);
			this.pictureBoxEditGoods2.Name = "pictureBoxEditGoods2";
			this.pictureBoxEditGoods2.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxEditGoods2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxEditGoods2.Visible = false;
			// 
			// pictureBoxEditGoods1
			// 
			this.pictureBoxEditGoods1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEditGoods1.Image")));
			this.pictureBoxEditGoods1.Location = new System.Drawing.Point(187, 137);
			this.pictureBoxEditGoods1.Name = "pictureBoxEditGoods1";
			this.pictureBoxEditGoods1.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxEditGoods1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxEditGoods1.Visible = false;
			this.pictureBoxEditGoods1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.pictureBoxEditGoods1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBoxEditGoods1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBoxDelGoods3
			// 
			this.pictureBoxDelGoods3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDelGoods3.Image")));
			this.pictureBoxDelGoods3.Location = new System.Drawing.Point(165, 137);
			this.pictureBoxDelGoods3.Name = "pictureBoxDelGoods3";
			this.pictureBoxDelGoods3.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxDelGoods3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pictureBoxDelGoods2
			// 
			this.pictureBoxDelGoods2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDelGoods2.Image")));
			this.pictureBoxDelGoods2.Location = new System.Drawing.Point(165, 137);
			this.pictureBoxDelGoods2.Name = "pictureBoxDelGoods2";
			this.pictureBoxDelGoods2.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxDelGoods2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDelGoods2.Visible = false;
			// 
			// pictureBoxDelGoods1
			// 
			this.pictureBoxDelGoods1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDelGoods1.Image")));
			this.pictureBoxDelGoods1.Location = new System.Drawing.Point(165, 137);
			this.pictureBoxDelGoods1.Name = "pictureBoxDelGoods1";
			this.pictureBoxDelGoods1.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxDelGoods1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDelGoods1.Visible = false;
			this.pictureBoxDelGoods1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.pictureBoxDelGoods1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBoxDelGoods1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBoxAddGoods2
			// 
			this.pictureBoxAddGoods2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAddGoods2.Image")));
			this.pictureBoxAddGoods2.Location = new System.Drawing.Point(143, 137);
			this.pictureBoxAddGoods2.Name = "pictureBoxAddGoods2";
			this.pictureBoxAddGoods2.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxAddGoods2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxAddGoods2.Visible = false;
			// 
			// pictureBoxAddGoods1
			// 
			this.pictureBoxAddGoods1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAddGoods1.Image")));
			this.pictureBoxAddGoods1.Location = new System.Drawing.Point(143, 137);
			this.pictureBoxAddGoods1.Name = "pictureBoxAddGoods1";
			this.pictureBoxAddGoods1.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxAddGoods1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxAddGoods1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddGoods1_MouseMove);
			this.pictureBoxAddGoods1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddGoods1_MouseDown);
			this.pictureBoxAddGoods1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddGoods1_MouseUp);
			// 
			// txtNewGoods
			// 
			this.txtNewGoods.Location = new System.Drawing.Point(3, 137);
			this.txtNewGoods.Name = "txtNewGoods";
			this.txtNewGoods.Size = new System.Drawing.Size(134, 21);
			this.txtNewGoods.TabIndex = 1;
			// 
			// tabPageMoney
			// 
			this.tabPageMoney.Controls.Add(this.lvValute);
			this.tabPageMoney.Controls.Add(this.pictureBoxEditValute3);
			this.tabPageMoney.Controls.Add(this.pictureBoxEditValute2);
			this.tabPageMoney.Controls.Add(this.pictureBoxEditValute1);
			this.tabPageMoney.Controls.Add(this.pictureBoxDelValute3);
			this.tabPageMoney.Controls.Add(this.pictureBoxDelValute2);
			this.tabPageMoney.Controls.Add(this.pictureBoxDelValute1);
			this.tabPageMoney.Controls.Add(this.pictureBoxAddValute2);
			this.tabPageMoney.Controls.Add(this.pictureBoxAddValute1);
			this.tabPageMoney.Controls.Add(this.txtNewValute);
			this.tabPageMoney.Location = new System.Drawing.Point(0, 0);
			this.tabPageMoney.Name = "tabPageMoney";
			this.tabPageMoney.Size = new System.Drawing.Size(240, 161);
			this.tabPageMoney.Text = "Валюта/Счета";
			// 
			// lvValute
			// 
			this.lvValute.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right | System.Windows.Forms.AnchorStyles.Top;
			this.lvValute.CheckBoxes = true;
			this.lvValute.Columns.Add(this.columnHeaderValuteName);
			this.lvValute.Location = new System.Drawing.Point(3, 3);
			this.lvValute.Name = "lvValute";
			this.lvValute.Size = new System.Drawing.Size(234, 128);
			this.lvValute.TabIndex = 14;
			this.lvValute.View = System.Windows.Forms.View.Details;
			this.lvValute.SelectedIndexChanged += new System.EventHandler(this.lvValute_SelectedIndexChanged);
			this.lvValute.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lvValute_ItemCheck);
			// 
			// columnHeaderValuteName
			// 
			this.columnHeaderValuteName.Text = "Название";
			this.columnHeaderValuteName.Width = 199;
			// 
			// pictureBoxEditValute3
			// 
			this.pictureBoxEditValute3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEditValute3.Image")));
			this.pictureBoxEditValute3.Location = new System.Drawing.Point(187, 137);
			this.pictureBoxEditValute3.Name = "pictureBoxEditValute3";
			this.pictureBoxEditValute3.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxEditValute3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pictureBoxEditValute2
			// 
			this.pictureBoxEditValute2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEditValute2.Image")));
			this.pictureBoxEditValute2.Location = new System.Drawing.Point(187, 137);
			this.pictureBoxEditValute2.Name = "pictureBoxEditValute2";
			this.pictureBoxEditValute2.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxEditValute2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxEditValute2.Visible = false;
			// 
			// pictureBoxEditValute1
			// 
			this.pictureBoxEditValute1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxEditValute1.Image")));
			this.pictureBoxEditValute1.Location = new System.Drawing.Point(187, 137);
			this.pictureBoxEditValute1.Name = "pictureBoxEditValute1";
			this.pictureBoxEditValute1.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxEditValute1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxEditValute1.Visible = false;
			this.pictureBoxEditValute1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.pictureBoxEditValute1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBoxEditValute1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBoxDelValute3
			// 
			this.pictureBoxDelValute3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDelValute3.Image")));
			this.pictureBoxDelValute3.Location = new System.Drawing.Point(165, 137);
			this.pictureBoxDelValute3.Name = "pictureBoxDelValute3";
			this.pictureBoxDelValute3.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxDelValute3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pictureBoxDelValute2
			// 
			this.pictureBoxDelValute2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDelValute2.Image")));
			this.pictureBoxDelValute2.Location = new System.Drawing.Point(165, 137);
			this.pictureBoxDelValute2.Name = "pictureBoxDelValute2";
			this.pictureBoxDelValute2.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxDelValute2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDelValute2.Visible = false;
			// 
			// pictureBoxDelValute1
			// 
			this.pictureBoxDelValute1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxDelValute1.Image")));
			this.pictureBoxDelValute1.Location = new System.Drawing.Point(165, 137);
			this.pictureBoxDelValute1.Name = "pictureBoxDelValute1";
			this.pictureBoxDelValute1.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxDelValute1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxDelValute1.Visible = false;
			this.pictureBoxDelValute1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.pictureBoxDelValute1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBoxDelValute1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// pictureBoxAddValute2
			// 
			this.pictureBoxAddValute2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAddValute2.Image")));
			this.pictureBoxAddValute2.Location = new System.Drawing.Point(143, 137);
			this.pictureBoxAddValute2.Name = "pictureBoxAddValute2";
			this.pictureBoxAddValute2.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxAddValute2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxAddValute2.Visible = false;
			// 
			// pictureBoxAddValute1
			// 
			this.pictureBoxAddValute1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxAddValute1.Image")));
			this.pictureBoxAddValute1.Location = new System.Drawing.Point(143, 137);
			this.pictureBoxAddValute1.Name = "pictureBoxAddValute1";
			this.pictureBoxAddValute1.Size = new System.Drawing.Size(16, 16);
			this.pictureBoxAddValute1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxAddValute1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddValute1_MouseMove);
			this.pictureBoxAddValute1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddValute1_MouseDown);
			this.pictureBoxAddValute1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxAddValute1_MouseUp);
			// 
			// txtNewValute
			// 
			this.txtNewValute.Location = new System.Drawing.Point(3, 137);
			this.txtNewValute.Name = "txtNewValute";
			this.txtNewValute.Size = new System.Drawing.Size(134, 21);
			this.txtNewValute.TabIndex = 2;
			// 
			// tabPageSettings
			// 
			this.tabPageSettings.Controls.Add(this.chEnableTouchPad);
			this.tabPageSettings.Controls.Add(this.chEnableComments);
			this.tabPageSettings.Controls.Add(this.label1);
			this.tabPageSettings.Controls.Add(this.txtDaysCount);
			this.tabPageSettings.Controls.Add(this.rbInfinity);
			this.tabPageSettings.Controls.Add(this.rbCurYear);
			this.tabPageSettings.Controls.Add(this.rbCurCvartal);
			this.tabPageSettings.Controls.Add(this.rbDays);
			this.tabPageSettings.Controls.Add(this.rbCurMonth);
			this.tabPageSettings.Controls.Add(this.lbDays);
			this.tabPageSettings.Location = new System.Drawing.Point(0, 0);
			this.tabPageSettings.Name = "tabPageSettings";
			this.tabPageSettings.Size = new System.Drawing.Size(240, 161);
			this.tabPageSettings.Text = "Настройки";
			// 
			// chEnableTouchPad
			// 
			this.chEnableTouchPad.Location = new System.Drawing.Point(6, 141);
			this.chEnableTouchPad.Name = "chEnableTouchPad";
			this.chEnableTouchPad.Size = new System.Drawing.Size(166, 20);
			this.chEnableTouchPad.TabIndex = 11;
			this.chEnableTouchPad.Text = "Цифровая панель";
			// 
			// chEnableComments
			// 
			this.chEnableComments.Location = new System.Drawing.Point(6, 122);
			this.chEnableComments.Name = "chEnableComments";
			this.chEnableComments.Size = new System.Drawing.Size(196, 20);
			this.chEnableComments.TabIndex = 10;
			this.chEnableComments.Text = "Комментарии к записям";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(7, 4);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(225, 20);
			this.label1.Text = "Показывать в таблице записи";
			// 
			// txtDaysCount
			// 
			this.txtDaysCount.Location = new System.Drawing.Point(113, 25);
			this.txtDaysCount.MaxLength = 3;
			this.txtDaysCount.Name = "txtDaysCount";
			this.txtDaysCount.Size = new System.Drawing.Size(45, 21);
			this.txtDaysCount.TabIndex = 8;
			// 
			// rbInfinity
			// 
			this.rbInfinity.Location = new System.Drawing.Point(7, 102);
			this.rbInfinity.Name = "rbInfinity";
			this.rbInfinity.Size = new System.Drawing.Size(156, 20);
			this.rbInfinity.TabIndex = 6;
			this.rbInfinity.TabStop = false;
			this.rbInfinity.Text = "За все время";
			// 
			// rbCurYear
			// 
			this.rbCurYear.Location = new System.Drawing.Point(7, 84);
			this.rbCurYear.Name = "rbCurYear";
			this.rbCurYear.Size = new System.Drawing.Size(156, 20);
			this.rbCurYear.TabIndex = 5;
			this.rbCurYear.TabStop = false;
			this.rbCurYear.Text = "За текущий год";
			// 
			// rbCurCvartal
			// 
			this.rbCurCvartal.Location = new System.Drawing.Point(7, 65);
			this.rbCurCvartal.Name = "rbCurCvartal";
			this.rbCurCvartal.Size = new System.Drawing.Size(156, 20);
			this.rbCurCvartal.TabIndex = 4;
			this.rbCurCvartal.TabStop = false;
			this.rbCurCvartal.Text = "За текущий квартал";
			// 
			// rbDays
			// 
			this.rbDays.Checked = true;
			this.rbDays.Location = new System.Drawing.Point(7, 27);
			this.rbDays.Name = "rbDays";
			this.rbDays.Size = new System.Drawing.Size(103, 20);
			this.rbDays.TabIndex = 3;
			this.rbDays.Text = "За последние ";
			this.rbDays.CheckedChanged += new System.EventHandler(this.rbDays_CheckedChanged);
			// 
			// rbCurMonth
			// 
			this.rbCurMonth.Location = new System.Drawing.Point(7, 46);
			this.rbCurMonth.Name = "rbCurMonth";
			this.rbCurMonth.Size = new System.Drawing.Size(134, 20);
			this.rbCurMonth.TabIndex = 3;
			this.rbCurMonth.TabStop = false;
			this.rbCurMonth.Text = "За текущий месяц";
			// 
			// lbDays
			// 
			this.lbDays.Location = new System.Drawing.Point(164, 29);
			this.lbDays.Name = "lbDays";
			this.lbDays.Size = new System.Drawing.Size(38, 20);
			this.lbDays.Text = "дней.";
			// 
			// tabPageSecurity
			// 
			this.tabPageSecurity.Controls.Add(this.label3);
			this.tabPageSecurity.Controls.Add(this.txtPassword);
			this.tabPageSecurity.Controls.Add(this.chbSecurity);
			this.tabPageSecurity.Location = new System.Drawing.Point(0, 0);
			this.tabPageSecurity.Name = "tabPageSecurity";
			this.tabPageSecurity.Size = new System.Drawing.Size(240, 161);
			this.tabPageSecurity.Text = "Безопасность";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 33);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(46, 20);
			this.label3.Text = "Пароль";
			// 
			// txtPassword
			// 
			this.txtPassword.Location = new System.Drawing.Point(60, 32);
			this.txtPassword.Name = "txtPassword";
			this.txtPassword.PasswordChar = '*';
			this.txtPassword.Size = new System.Drawing.Size(133, 21);
			this.txtPassword.TabIndex = 1;
			// 
			// chbSecurity
			// 
			this.chbSecurity.Location = new System.Drawing.Point(7, 7);
			this.chbSecurity.Name = "chbSecurity";
			this.chbSecurity.Size = new System.Drawing.Size(226, 20);
			this.chbSecurity.TabIndex = 0;
			this.chbSecurity.Text = "Запрашивать пароль при запуске";
			this.chbSecurity.CheckStateChanged += new System.EventHandler(this.chbSecurity_CheckStateChanged);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(180)), ((System.Byte)(211)), ((System.Byte)(245)));
			this.label2.Location = new System.Drawing.Point(187, 180);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 29);
			this.label2.Text = "obvobex";
			// 
			// FormGoodsAndValute
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.label2);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "FormGoodsAndValute";
			this.Text = "Настройки";
			this.Closed += new System.EventHandler(this.FormGoodsAndValute_Closed);
			this.tabControl1.ResumeLayout(false);
			this.tabPageGoods.ResumeLayout(false);
			this.tabPageMoney.ResumeLayout(false);
			this.tabPageSettings.ResumeLayout(false);
			this.tabPageSecurity.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
