using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace MobileMoneyManager.Tests
{
	/// <summary>
	/// Writes gpdata.gpa beside the program, reaches the forms' private members, and answers the
	/// dialogs that the program opens, so that no test waits for a person.
	/// </summary>
	internal static class Harness
	{
		public static readonly string DataFile = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "gpdata.gpa");

		public static string Day(DateTime date)
		{
			return date.ToString("yyyy-MM-ddT12:00:00");
		}

		public static string OrderXml(int id, DateTime date, int goodsId, string amount, int moneyId, bool isIncome)
		{
			return "<TableOrders><order_id>" + id + "</order_id><date>" + Day(date) + "</date><goods_id>" + goodsId +
				"</goods_id><amount>" + amount + "</amount><money_id>" + moneyId + "</money_id><is_income>" +
				(isIncome ? "true" : "false") + "</is_income><comments>c" + id + "</comments></TableOrders>";
		}

		/// <summary>
		/// Goods 0 Разное, 1 ЗП, 2 Пиво; currencies 0 UAH (income 100, spent 30 today), 1 USD;
		/// the period and further settings given, plus any further orders.
		/// </summary>
		public static void WriteData(int days, string settings, params string[] orders)
		{
			// Forms that a failed test left open would stand in this test's way.
			foreach (Form left in Application.OpenForms.Cast<Form>().ToArray())
				left.Dispose();
			string xml = "<?xml version=\"1.0\" standalone=\"yes\"?><NewDataSet>" +
				"<TableGoods><goods_id>0</goods_id><name>Разное</name><is_deleted>False</is_deleted></TableGoods>" +
				"<TableGoods><goods_id>1</goods_id><name>ЗП</name><is_deleted>False</is_deleted></TableGoods>" +
				"<TableGoods><goods_id>2</goods_id><name>Пиво</name><is_deleted>False</is_deleted></TableGoods>" +
				"<TableMoney><money_id>0</money_id><name>UAH</name><is_active>true</is_active><is_deleted>false</is_deleted><spent>30</spent><rest>70</rest></TableMoney>" +
				"<TableMoney><money_id>1</money_id><name>USD</name><is_active>true</is_active><is_deleted>false</is_deleted><spent>0</spent><rest>0</rest></TableMoney>" +
				OrderXml(0, DateTime.Today, 1, "100", 0, true) + OrderXml(1, DateTime.Today, 0, "30", 0, false) +
				string.Join("", orders) +
				"<TableSettings><last_money_id>0</last_money_id><last_goods_id>0</last_goods_id><day_count_in_list>" + days + "</day_count_in_list>" +
				"<balance_money_id>0</balance_money_id><sort_by>1</sort_by><col1>58</col1><col2>94</col2><col3>69</col3>" +
				"<enable_comments>1</enable_comments><enable_touch_pad>1</enable_touch_pad>" + settings + "</TableSettings></NewDataSet>";
			File.WriteAllText(DataFile, xml);
		}

		public static MainForm Start(int days = 30, string settings = "", params string[] orders)
		{
			WriteData(days, settings, orders);
			MainForm main = new MainForm();
			main.Show();
			return main;
		}

		public static object Get(object target, string name)
		{
			return ((FieldInfo)Member(target.GetType(), name)).GetValue(target);
		}

		public static void Set(object target, string name, object value)
		{
			((FieldInfo)Member(target.GetType(), name)).SetValue(target, value);
		}

		public static object Call(object target, string name, params object[] args)
		{
			try
			{
				return ((MethodInfo)Member(target.GetType(), name, args.Length)).Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		private static MemberInfo Member(Type type, string name, int argCount = -1)
		{
			for (; type != null; type = type.BaseType)
				foreach (MemberInfo m in type.GetMember(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (argCount < 0 || !(m is MethodInfo) || ((MethodInfo)m).GetParameters().Length == argCount)
						return m;
			throw new MissingMemberException(name);
		}

		public static T Control<T>(object form, string name)
		{
			return (T)Get(form, name);
		}

		/// <summary>
		/// The list's rows as "title amount currency".
		/// </summary>
		public static string[] Rows(MainForm main)
		{
			return Control<ListView>(main, "listView1").Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray();
		}

		public static void SelectRow(MainForm main, string row)
		{
			ListView list = Control<ListView>(main, "listView1");
			list.Items[Array.IndexOf(Rows(main), row)].Selected = true;
		}

		/// <summary>
		/// A currency's spending and rest as "spent/rest".
		/// </summary>
		public static string Balance(MainForm main, string name)
		{
			Money money = main.arrMoney.Cast<Money>().First(m => m.name == name);
			return money.spent + "/" + money.rest;
		}

		public static void Click(object form, string handler)
		{
			Call(form, handler, form, EventArgs.Empty);
		}

		public static MouseEventArgs Mouse(int x, int y)
		{
			return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
		}

		/// <summary>
		/// Answers the dialogs that open while body runs, in order. Each answer gets the topmost
		/// dialog and closes it, or leaves it open and answers it again after a dialog of its own.
		/// A dialog with no answer left is cancelled and the test fails.
		/// </summary>
		public static void WithDialogs(Action body, params Action<Form>[] answers)
		{
			Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
			Form last = null;
			bool unexpected = false;
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
				{
					Form f = Application.OpenForms[i];
					if (!f.Modal || !f.Visible)
						continue;
					if (f == last)
						return;
					last = f;
					if (queue.Count == 0)
					{
						unexpected = true;
						f.DialogResult = DialogResult.Cancel;
						return;
					}
					Action<Form> answer = queue.Dequeue();
					// Run from the dialog's own loop, so that a dialog it opens is answered too.
					f.BeginInvoke((MethodInvoker)delegate
					{
						try
						{
							answer(f);
						}
						catch (Exception e)
						{
							failure = failure ?? e;
							f.Dispose();
						}
					});
					return;
				}
				last = null;
			};
			timer.Start();
			try
			{
				body();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
			}
			if (failure != null)
				throw new Exception("A dialog's answer failed.", failure);
			if (unexpected)
				throw new Exception("A dialog opened that the test did not expect.");
			if (queue.Count > 0)
				throw new Exception(queue.Count + " expected dialog(s) did not open.");
		}

		public static Action<Form> Press(DialogResult result)
		{
			return f => f.DialogResult = result;
		}

		/// <summary>
		/// Closes the main window as the user does (Файл → Выход), which writes the data file.
		/// </summary>
		public static void Exit(MainForm form)
		{
			Click(form, "menuItemExit_Click");
			form.Dispose();
		}
	}
}
