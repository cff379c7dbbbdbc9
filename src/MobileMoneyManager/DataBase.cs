/*
 * Plain data records for income and expense entries (Order), goods categories and money
 * categories, plus three IComparer classes that sort ArrayLists of them. Order keeps its amount as
 * text, which the comparers and the report parse with en-US number rules, and it keeps a second,
 * year-first date string that is used only for ordering. Each comparer casts its arguments
 * directly, so sorting a list that holds any other type throws InvalidCastException.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data.SqlClient;
using System.Globalization;

using System.Security.Cryptography;

namespace MobileMoneyManager
{
	internal class Order
	{
		public int id;
		public string date;
		public string reversDate;
		public string title;
		public string amount;
		public string money;
		public bool isIncome;
		public string comments;
		
		public Order(){}
		
		/// <summary>
		/// The date is stored twice: once in the current culture's short form for display, and once
		/// as a zero-padded year.month.day string whose ordinal string order matches calendar
		/// order, which the order comparer relies on.
		/// </summary>
		public Order(int id, DateTime date, string title, string amount, string money, bool isIncome, string comm)
		{
			this.id = id;
			this.date = date.ToString("d");
			this.reversDate = date.ToString("yyyy.MM.dd");
			this.title = title;
			this.amount = amount;
			this.money = money;
			this.isIncome = isIncome;
			this.comments = comm;
		}
	}
	
	internal class Goods
	{
		public int id;
		public string name;
		public bool isDeleted;
		
		public Goods(){}
		
		public Goods(int id, string name, bool isDel)
		{
			this.id = id;
			this.name = name;
			this.isDeleted = isDel;
		}
	}
	
	internal class Money
	{
		public int id;
		public string name;
		public bool isDeleted;
		public bool isActive;
		public string rest;
		public string spent;

		public Money(){}
		
		public Money(int id, string name, bool isDel, bool isAct, string spent, string rest)
		{
			this.id = id;
			this.name = name;
			this.isDeleted = isDel;
			this.isActive = isAct;
			this.rest = rest;
			this.spent = spent;
		}
	}
	
	//сортировка массива записей о Заказах (ListView)
	internal class ArrOrderItemComparer : IComparer 
	{ 
		/// <summary>
		/// Selects the sort key: 0 sorts by date, 1 by title and 2 by amount; any other value makes
		/// every pair compare equal.
		/// </summary>
		private int col; 

		public ArrOrderItemComparer() 
		{ 
			col = 0; 
		} 

		public ArrOrderItemComparer(int column) 
		{ 
			col = column; 
		} 

		public int Compare(object x,object y) 
		{ 
			int returnVal= 0; 
			// Cast the objects to be compared to Order objects
			Order arrX = (Order)x; 
			Order arrY = (Order)y; 
            
			//если сортируем по дате
			if(col == 0)
			{
				// The arguments are swapped so that the newest date comes first.
				returnVal = String.Compare(arrY.reversDate, arrX.reversDate);
			}
			
			//если сортируем по списку расходов
			if(col == 1)
			{
				returnVal = String.Compare(arrX.title, arrY.title);
			}

			//если сортируем по сумм
			if(col == 2)
			{
				// Amounts must be en-US numbers with a dot as the decimal mark, or the sort throws
				// FormatException. Larger amounts sort first, so 12.5 comes before 3.
				double ax = Double.Parse(arrX.amount, new CultureInfo("en-US"));
				double ay = Double.Parse(arrY.amount, new CultureInfo("en-US"));
				if(ax > ay) returnVal = -1;
				if(ax < ay) returnVal = 1;
				if(ax == ay) returnVal = 0;
			}
			
			return returnVal; 
		} 
	}
	
	//аналог для массива записей о категориях(товаров)
	internal class ArrGoodsItemComparer : IComparer 
	{ 
		public ArrGoodsItemComparer(){} 

		public int Compare(object x,object y) 
		{ 
			Goods arrX = (Goods)x; 
			Goods arrY = (Goods)y; 

			return String.Compare(arrX.name, arrY.name);
		} 
	}
	
	//аналог для массива записей о категориях(денег)
	internal class ArrMoneyItemComparer : IComparer 
	{ 
		public ArrMoneyItemComparer(){} 

		public int Compare(object x,object y) 
		{ 
			Money arrX = (Money)x; 
			Money arrY = (Money)y; 

			return String.Compare(arrX.name, arrY.name);
		} 
	}
}
