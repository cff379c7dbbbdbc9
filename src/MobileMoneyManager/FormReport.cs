/*
 * Builds a text summary of the orders between two chosen dates and shows it in a read-only text
 * box. The period's orders are fetched from the owning MainForm and collapsed into one signed
 * total per title, currency and income flag. These are then totalled per currency into earned,
 * spent and difference lines. Finally each title is listed with its amount as a percentage of that
 * currency's earnings. The report is rebuilt when the form loads, and again when the report image
 * is pressed and released over itself; two picture boxes at the same spot give the pressed look.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;


namespace MobileMoneyManager
{
	/// <summary>
	/// Сортировка arrayList
	/// </summary>
	internal class ArrOrderFieldComparer : IComparer 
	{ 
		/// <summary>
		/// Only "money" and "title" are recognised; any other value makes every pair compare equal.
		/// </summary>
		private string field; 

		public ArrOrderFieldComparer(string myField)
		{ 
			field = myField;
		} 

		public int Compare(object x,object y) 
		{ 
			Order one = (Order)x; 
			Order two = (Order)y; 
			//строковое сравнение
			int result = 0;
			if(field == "money") result = string.Compare(one.money, two.money);
			if(field == "title") result = string.Compare(one.title, two.title);
			return result;
		} 
	}

		
	public class FormReport : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.DateTimePicker dtpStart;
		private System.Windows.Forms.DateTimePicker dtpEnd;
		private System.Windows.Forms.Label lbStart;
		private System.Windows.Forms.Label lbEnd;
		private System.Windows.Forms.PictureBox pictureBoxReport2;
		private System.Windows.Forms.PictureBox pictureBoxReport1;
		private System.Windows.Forms.TextBox txtReport;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Label label1;
		

		private ArrayList arrOrders = null;
		/// <summary>
		/// True between a press on the report image and its release; the move and up handlers
		/// ignore events at other times.
		/// </summary>
		private bool imageMouseDown = false;
		
		private System.ComponentModel.IContainer components = null;
		
		public FormReport(DateTime startDate)
		{
			InitializeComponent();
			// Only the start date is preset; the end picker keeps its default value.
			dtpStart.Value = startDate;
		}

		//загружает записи о Заказах в arrOrders, точнее задает ей нужные значения
		private void LoadNeedOrdersToArrOrders()
		{
			//load arrOrders
			if(arrOrders != null) arrOrders.Clear();
			
			//настройки отбора Заказов по дате
			DateTime cond1 = dtpStart.Value;
			// Both picker values go straight to the owner, which must be a MainForm or the cast
			// throws; the list it returns replaces arrOrders.
			DateTime cond2 = dtpEnd.Value;

			//получаем отфильтрованные заказы. За нужный период.
			arrOrders = ((MainForm)Owner).LoadOrdersToArrByTwoDate(cond1, cond2);						   
		}
		
		//создает новый arrayList, удаляет повторяющиеся записи и суммирует их доходы/расходы
		private ArrayList CreateArrReport1()
		{
			ArrayList repOrders = new ArrayList();
			
			CultureInfo myFormat = new CultureInfo("en-US");
			for(int i = 0; i < arrOrders.Count; i++)
			{
				Order repOrder = new Order();
				repOrder.title = ((Order)arrOrders[i]).title;
				repOrder.isIncome = ((Order)arrOrders[i]).isIncome;
				// Expenses get a leading minus sign, so every later total can simply add the
				// amounts.
				if(((Order)arrOrders[i]).isIncome) repOrder.amount = ((Order)arrOrders[i]).amount;
				else repOrder.amount = "-" + ((Order)arrOrders[i]).amount;
				repOrder.money = ((Order)arrOrders[i]).money;

				repOrders.Add(repOrder);
				
				for(int index = i + 1; index < arrOrders.Count; index++)
				{
					if(((Order)arrOrders[index]).title == repOrder.title && ((Order)arrOrders[index]).money == repOrder.money
						&& ((Order)arrOrders[index]).isIncome == repOrder.isIncome)
					{
						// The sum is written back with en-US rules, so the same culture can parse
						// it again later.
						double sum = Double.Parse(repOrder.amount, myFormat.NumberFormat);
						if(((Order)arrOrders[index]).isIncome) sum += Double.Parse(((Order)arrOrders[index]).amount, myFormat.NumberFormat);
						else sum -= Double.Parse(((Order)arrOrders[index]).amount, myFormat.NumberFormat);
						repOrder.amount = sum.ToString(myFormat);
						// Merged entries are removed from arrOrders itself, and index steps back
						// to recheck the element that shifted into this slot. For example, two
						// expenses of 30 and 20 with the same title and currency end up as one
						// entry of -50.
						arrOrders.RemoveAt(index); 
						index--;
					}
				}
			}

			return repOrders;
		}
		
		private string CreateReport1()
		{
			string resultReport = "";
			
			ArrayList repOrders = CreateArrReport1();
			
			// This early return is needed because the code below reads repOrders[0].
			if(repOrders.Count == 0) return "";
		
			// Sorting by currency makes each currency one contiguous run, which the totals loop
			// below depends on.
			repOrders.Sort(new ArrOrderFieldComparer("money"));

			CultureInfo myFormat = new CultureInfo("en-US");
			
			double earn = 0;
			double lose = 0;

			ArrayList earnList = new ArrayList();
			ArrayList loseList = new ArrayList();
			ArrayList moneyList = new ArrayList();
			
			string curMoney = ((Order)repOrders[0]).money;
			string curTitle = ((Order)repOrders[0]).title;
			
			//считаем заработанное (earn) и потраченное(lose), группируя по валюте (money)
			for(int i = 0; i < repOrders.Count; i++) //по всей длине массива заказов
			{
				//arrOrders element
				Order el = (Order)repOrders[i];
				// Within a run, negative amounts go to lose and the rest go to earn. When the
				// currency changes, the running totals are flushed into three parallel lists that
				// share one index per currency.
				if(curMoney == el.money)
				{
					if(el.amount[0].ToString() == "-") 
						lose += Double.Parse(el.amount, myFormat.NumberFormat);
					else earn += Double.Parse(el.amount, myFormat.NumberFormat);
				}
				else
				{
					earnList.Add(earn);
					loseList.Add(lose);
					moneyList.Add(curMoney);
							
					lose = 0;
					earn = 0;
							
					curMoney = el.money;
							
					if(el.amount[0].ToString() == "-") 
						lose += Double.Parse(el.amount, myFormat.NumberFormat);
					else earn += Double.Parse(el.amount, myFormat.NumberFormat);
				}
			}
			
			// Flushes the last currency run, which the loop itself never closes.
			earnList.Add(earn);
			loseList.Add(lose);
			moneyList.Add(curMoney);
			//считаем заработанное (earn) и потраченное(lose), группируя по валюте (money)

			//склеиваем ordersArr element's
			for(int i = 0; i < repOrders.Count; i++) //по всей длине массива заказов
			{
				//arrOrders element
				Order el = (Order)repOrders[i];
				//еще раз пробегаем по массиву
				for(int j = i + 1; j < repOrders.Count; j++) //по всей длине массива заказов
				{
					//склеиваем одинаковые по наименованию и валюте элементы
					if(((Order)repOrders[j]).title == el.title && ((Order)repOrders[j]).money == el.money)
					{
						// Income and expense entries that share a title and currency are netted
						// into one entry, rounded to 2 decimals; for example, 100 and -40 become
						// 60.
						double sum = Double.Parse(((Order)repOrders[j]).amount, myFormat.NumberFormat);
						sum += Double.Parse(el.amount, myFormat.NumberFormat);
						el.amount = Math.Round(sum, 2).ToString(myFormat);
						repOrders.RemoveAt(j);
						j--;
					}
				}
			}
			//склеиваем ordersArr element's
			
			//формируем отчет по первой части
			resultReport += " Заработано:   \r\n";
			for(int i = 0; i < moneyList.Count; i++)
			{
				resultReport += "               " + ((double)earnList[i]).ToString(myFormat) + " " + moneyList[i].ToString() + "\r\n";
			}
			resultReport += " Потрачено:    \r\n";
			for(int i = 0; i < moneyList.Count; i++)
			{
				double percent = 0;
				// Spending is shown as a percentage of earnings, and because lose is negative,
				// earned 1000 and spent -250 gives -25%. When nothing was earned, the percentage
				// stays 0.
				if((double)earnList[i] != 0) percent = Math.Round(((double)loseList[i] / (double)earnList[i]) * 100, 2);
				resultReport += "               " + ((double)loseList[i]).ToString(myFormat) + " " + moneyList[i].ToString() + "   [" + percent.ToString(myFormat) + "%]\r\n";
			}
			resultReport += " Разница:      \r\n";
			for(int i = 0; i < moneyList.Count; i++)
			{
				// Adding the negative spending gives the difference: 1000 + (-250) = 750, which is
				// shown as 75%.
				double sum = (double)loseList[i] + (double)earnList[i];
				double percent = 0;
				if((double)earnList[i] != 0) 
				{
					percent = Math.Round((sum / (double)earnList[i]) * 100, 2);
				}
				resultReport += "               " + Math.Round(sum, 2).ToString(myFormat) + " " + moneyList[i].ToString() + "   [" + percent.ToString(myFormat) + "%]\r\n";
			}
			resultReport += "====================\r\n";
			//конец
			
			//сортируем arrOrders по title
			repOrders.Sort(new ArrOrderFieldComparer("title"));			
			
			//формируем вторую часть
			curTitle = ((Order)repOrders[0]).title;
			// Holds the earnings of the entry's currency, or 1 if that currency is missing from
			// moneyList. Unless those earnings are 0 (printed as 0%), it then becomes the entry's
			// share of them in percent; for example, -50 against 200 earned gives -25.
			double totalMoneyAmount = 1; 
			for(int j = 0; j < moneyList.Count; j++)
			{
				if(moneyList[j].ToString() == ((Order)repOrders[0]).money) 
				{
					totalMoneyAmount = (double)earnList[j];
					break;
				}
			}
			if(totalMoneyAmount != 0)
				totalMoneyAmount =  Math.Round((Double.Parse(((Order)repOrders[0]).amount, myFormat) / totalMoneyAmount) * 100, 2); 	
			resultReport += " " + curTitle + "\r\n";
			resultReport += "    " + ((Order)repOrders[0]).amount + " " + 
				((Order)repOrders[0]).money + "   [" +
				totalMoneyAmount.ToString(myFormat) + "%]\r\n";	

			// The first entry is printed before the loop. After it, a header line is written only
			// when the title changes, which relies on the sort by title above.
			for(int i = 1; i < repOrders.Count; i++)
			{
				Order el = (Order)repOrders[i]; 
				if(curTitle != el.title)
				{
					curTitle = el.title;	
					resultReport += " " + curTitle + "\r\n";	
				}
				totalMoneyAmount = 1;
				for(int j = 0; j < moneyList.Count; j++)
				{
					if(moneyList[j].ToString() == el.money) 
					{
						totalMoneyAmount = (double)earnList[j];
						break;
					}
				}
				if(totalMoneyAmount != 0)
					totalMoneyAmount =  Math.Round((Double.Parse(el.amount, myFormat) / totalMoneyAmount) * 100, 2); 	
				resultReport += "    " + el.amount + " " + 
					((Order)repOrders[i]).money + "   [" +
					totalMoneyAmount.ToString(myFormat) + "%]\r\n";	
			}
			//конец
			
			return resultReport;
		}
	
		//вывод в textBox
		private void ShowReport1()
		{
			// The period's orders are fetched again first, because building the report removes
			// merged entries from arrOrders.
			LoadNeedOrdersToArrOrders();
			
			string report = CreateReport1();
			
			txtReport.Text = report;
		}
		
		private void pictureBoxReport1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Hides the normal image and shows pictureBoxReport2, which sits at the same location,
			// so the image looks pressed.
			imageMouseDown = true;
			
			PictureBox PictureBoxPointer = (PictureBox)sender;
		
			//делаем видимым соответствующий элемент
			switch(PictureBoxPointer.Name)
			{
				case "pictureBoxReport1" :
											 pictureBoxReport1.Visible = false;	
											 pictureBoxReport2.Visible = true;	
				break;
				
				
			}
		}

		private void pictureBoxReport1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(!imageMouseDown) return;
			//помечаем элемент над которым в данный момент находится курсор
			PictureBox PictureBoxPointer = (PictureBox)sender;
		
			//выбираем элемент над которым мы  
			PictureBox overPicBox = null;
			switch(PictureBoxPointer.Name)
			{
				case "pictureBoxReport1" :
											overPicBox = pictureBoxReport2;	
				break;
				
			}
			if(overPicBox == null) return;
			
			//делаем видимым соответствующий элемент
			if(e.X < 0 || e.X > PictureBoxPointer.Size.Width 
				|| e.Y < 0 || e.Y > PictureBoxPointer.Size.Height )
			{
				// Coordinates are relative to the pressed box, so values outside its size mean the
				// pointer has left it, and the normal image is shown until the pointer returns.
				PictureBoxPointer.Visible = true;
				overPicBox.Visible = false;
			}
			else
			{
				PictureBoxPointer.Visible = false;
				overPicBox.Visible = true;
			}
		}

		private void pictureBoxReport1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(!imageMouseDown) return;
			PictureBox PictureBoxPointer = (PictureBox)sender;
						
			//делаем видимым соответствующий элемент
			switch(PictureBoxPointer.Name)
			{
				case "pictureBoxReport1" :
					
							pictureBoxReport1.Visible = true;	
							pictureBoxReport2.Visible = false;	
									
							// The report is rebuilt only if the button is released over the image,
							// so dragging off it cancels the click.
							if(e.X >= 0 && e.X <= PictureBoxPointer.Size.Width
								&& e.Y >= 0 && e.Y <= PictureBoxPointer.Size.Height)
							ShowReport1();
							break;
				
				
			}
			imageMouseDown = false;
		}

		private void FormReport_Load(object sender, System.EventArgs e)
		{
			// Builds the first report as soon as the form opens, using the preset start date.
			ShowReport1();
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		
		#region FormReport
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReport));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.dtpStart = new System.Windows.Forms.DateTimePicker();
			this.dtpEnd = new System.Windows.Forms.DateTimePicker();
			this.lbStart = new System.Windows.Forms.Label();
			this.lbEnd = new System.Windows.Forms.Label();
			this.pictureBoxReport2 = new System.Windows.Forms.PictureBox();
			this.pictureBoxReport1 = new System.Windows.Forms.PictureBox();
			this.txtReport = new System.Windows.Forms.TextBox();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			
			// dtpStart
			this.dtpStart.Location = new System.Drawing.Point(30, 3);
			this.dtpStart.Name = "dtpStart";
			this.dtpStart.Size = new System.Drawing.Size(150, 22);
			this.dtpStart.TabIndex = 0;
			
			// dtpEnd
			this.dtpEnd.Location = new System.Drawing.Point(30, 31);
			this.dtpEnd.Name = "dtpEnd";
			this.dtpEnd.Size = new System.Drawing.Size(150, 22);
			this.dtpEnd.TabIndex = 0;
			
			// lbStart
			this.lbStart.Location = new System.Drawing.Point(4, 6);
			this.lbStart.Name = "lbStart";
			this.lbStart.Size = new System.Drawing.Size(26, 22);
			this.lbStart.Text = "C";
			
			// lbEnd
			this.lbEnd.Location = new System.Drawing.Point(3, 33);
			this.lbEnd.Name = "lbEnd";
			this.lbEnd.Size = new System.Drawing.Size(27, 20);
			this.lbEnd.Text = "По";
			
			// pictureBoxReport2
			this.pictureBoxReport2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxReport2.Image")));
			this.pictureBoxReport2.Location = new System.Drawing.Point(186, 18);
			this.pictureBoxReport2.Name = "pictureBoxReport2";
			this.pictureBoxReport2.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxReport2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxReport2.Visible = false;
			
			// pictureBoxReport1
			this.pictureBoxReport1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxReport1.Image")));
			this.pictureBoxReport1.Location = new System.Drawing.Point(186, 18);
			this.pictureBoxReport1.Name = "pictureBoxReport1";
			this.pictureBoxReport1.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxReport1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxReport1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxReport1_MouseMove);
			this.pictureBoxReport1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxReport1_MouseDown);
			this.pictureBoxReport1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxReport1_MouseUp);
			
			// txtReport
			this.txtReport.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.txtReport.Location = new System.Drawing.Point(0, 56);
			this.txtReport.Multiline = true;
			this.txtReport.Name = "txtReport";
			this.txtReport.ReadOnly = true;
			this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtReport.Size = new System.Drawing.Size(240, 213);
			this.txtReport.TabIndex = 5;
			
			// splitter1
			this.splitter1.BackColor = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(224)), ((byte)(255)));
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(240, 56);
			
			// splitter2
			this.splitter2.BackColor = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(224)), ((byte)(255)));
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitter2.Location = new System.Drawing.Point(0, 269);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(240, 25);
			
			// label1
			this.label1.Font = new System.Drawing.Font("Tahoma", 15f, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.FromArgb(((byte)(180)), ((byte)(211)), ((byte)(245)));
			this.label1.Location = new System.Drawing.Point(195, 267);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(45, 31);
			this.label1.Text = "xyz";
			// FormReport
			this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((byte)(192)), ((byte)(224)), ((byte)(255)));
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.Controls.Add(this.txtReport);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBoxReport1);
			this.Controls.Add(this.pictureBoxReport2);
			this.Controls.Add(this.lbEnd);
			this.Controls.Add(this.lbStart);
			this.Controls.Add(this.dtpEnd);
			this.Controls.Add(this.dtpStart);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.splitter2);
			this.Name = "FormReport";
			this.Text = "Отчет";
			this.Load += new System.EventHandler(this.FormReport_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
