/*
 * Checks the single rules the jobs rest on. These cover the period each daysCount value selects
 * and how paging moves it, balance changes on add, edit and delete, and the report's totals and
 * shares. They also cover the entry dialog's closing check and key filter, touch-pad swipes,
 * sorting, and the settings dialog's name checks. Most tests set private fields or call private
 * methods through Harness instead of going through the menus, so each rule is exercised on its
 * own.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static MobileMoneyManager.Tests.Harness;

namespace MobileMoneyManager.Tests
{
	/// <summary>
	/// The rules, branches and error paths that the jobs rest on.
	/// </summary>
	public class RuleTests
	{
		/// <summary>
		/// Drops any time of day so that checks compare whole days.
		/// </summary>
		private static DateTime DateOf(MainForm main, string field)
		{
			return ((DateTime)Get(main, field)).Date;
		}

		/// <summary>
		/// Sets the period and reloads the orders for it, returning how many fall inside; the
		/// bounds it chose are then read back from dateStart and dateEnd.
		/// </summary>
		private static int Shown(MainForm main, int days)
		{
			Set(main, "daysCount", days);
			return main.LoadOrdersToArrByTwoDate(days).Count;
		}

		[Fact]
		public void PeriodRanges()
		{
			DateTime today = DateTime.Today;
			// A period of 5000 is expected to be replaced by 30 on load; besides today's two
			// orders there is one from 20 days back and one far in the past.
			MainForm main = Start(5000, "", OrderXml(2, today.AddDays(-20), 2, "1", 1, false), OrderXml(3, new DateTime(2000, 6, 1), 2, "1", 1, false));
			Assert.Equal(30, Get(main, "daysCount"));

			// Ten days back catches only today's two orders, since the 20-day-old one falls
			// outside.
			Assert.Equal(2, Shown(main, 10));
			Assert.Equal(today.AddDays(-10), DateOf(main, "dateStart"));

			Shown(main, -30);
			Assert.Equal(new DateTime(today.Year, today.Month, 1), DateOf(main, "dateStart"));
			Assert.Equal(new DateTime(today.Year, today.Month, 1).AddMonths(1).AddDays(-1), DateOf(main, "dateEnd"));

			Shown(main, -90);
			// -90 gives quarters starting in a month whose number is a multiple of 3. In month 4,
			// 4 % 3 = 1, so the quarter runs from the 1st of month 3 to the last day of month 5.
			// In month 1 it starts one month back, in December of the year before.
			DateTime quarter = new DateTime(today.Year, today.Month, 1).AddMonths(-(today.Month % 3));
			Assert.Equal(quarter, DateOf(main, "dateStart"));
			Assert.Equal(quarter.AddMonths(3).AddDays(-1), DateOf(main, "dateEnd"));

			// -360 is the calendar year.
			Shown(main, -360);
			Assert.Equal(new DateTime(today.Year, 1, 1), DateOf(main, "dateStart"));
			Assert.Equal(new DateTime(today.Year, 12, 31), DateOf(main, "dateEnd"));

			// -888 takes every order however old, so all four count.
			Assert.Equal(4, Shown(main, -888));
			main.Dispose();
		}

		/// <summary>
		/// Sets a period with the given bounds, pages it by step (-1 back, 1 forward) and returns
		/// the new bounds as text.
		/// </summary>
		private static string Page(MainForm main, int days, DateTime start, DateTime end, int step)
		{
			Set(main, "daysCount", days);
			Set(main, "dateStart", start);
			Set(main, "dateEnd", end);
			main.ShowOrdersPeriodPrevOrNext(step);
			return DateOf(main, "dateStart").ToString("yyyy-MM-dd") + ".." + DateOf(main, "dateEnd").ToString("yyyy-MM-dd");
		}

		[Fact]
		public void PagingAcrossMonthAndYearEnds()
		{
			MainForm main = Start();
			// A month steps to the whole previous or next month, across the year end and up to the
			// real last day of February, which is 29 in a leap year.
			Assert.Equal("2026-12-01..2026-12-31", Page(main, -30, new DateTime(2027, 1, 1), new DateTime(2027, 1, 31), -1));
			Assert.Equal("2028-02-01..2028-02-29", Page(main, -30, new DateTime(2028, 3, 1), new DateTime(2028, 3, 31), -1));
			Assert.Equal("2027-02-01..2027-02-28", Page(main, -30, new DateTime(2027, 1, 1), new DateTime(2027, 1, 31), 1));
			Assert.Equal("2028-03-01..2028-03-31", Page(main, -30, new DateTime(2028, 2, 1), new DateTime(2028, 2, 29), 1));
			// A quarter steps three months, from the one spanning the year end to the next.
			Assert.Equal("2027-03-01..2027-05-31", Page(main, -90, new DateTime(2026, 12, 1), new DateTime(2027, 2, 28), 1));
			// A year steps back to the previous calendar year.
			Assert.Equal("2025-01-01..2025-12-31", Page(main, -360, new DateTime(2026, 1, 1), new DateTime(2026, 12, 31), -1));
			// A ten-day period going back ends on the old start and begins ten days before it.
			Assert.Equal("2026-11-20..2026-11-30", Page(main, 10, new DateTime(2026, 11, 30), new DateTime(2026, 12, 10), -1));
			Assert.Equal("1898-07-27..2024-07-05", Page(main, -888, new DateTime(1901, 1, 1), new DateTime(2026, 12, 10), -1));
			main.Dispose();
		}

		[Fact]
		public void BalanceFollowsIncomeExpenseAndCurrency()
		{
			MainForm main = Start();
			// AddOrder returns the new order's id, which EditOrder uses; a 50 USD income raises
			// USD rest to 50 with nothing spent.
			int id = (int)Call(main, "AddOrder", DateTime.Today, 1, 50.0, 1, true, "");
			Assert.Equal("0/50", Balance(main, "USD"));
			// Turning that order into a 20 UAH expense undoes the USD income and adds 20 to UAH
			// spending: 30 + 20 = 50 spent, and 100 - 50 = 50 rest.
			Call(main, "EditOrder", id, DateTime.Today, 0, 20.0, 0, false, "");
			Assert.Equal("0/0", Balance(main, "USD"));
			Assert.Equal("50/50", Balance(main, "UAH"));
			// The list is reloaded so that the edited row, Разное 20 UAH, can be selected by its
			// text later.
			Call(main, "LoadListView");
			SelectRow(main, "ЗП 100 UAH");
			// Deleting the 100 UAH income leaves 50 spent against no income, a rest of -50.
			WithDialogs(() => Click(main, "menuItemDel_Click"), Press(DialogResult.OK));
			Assert.Equal("50/-50", Balance(main, "UAH"));
			SelectRow(main, "Разное 20 UAH");
			// Cancel at the confirmation keeps the row.
			WithDialogs(() => Click(main, "menuItemDel_Click"), Press(DialogResult.Cancel));
			Assert.Equal(2, Rows(main).Length);
			main.Dispose();
		}

		[Fact]
		public void BalancePanelSkipsDeletedCurrencies()
		{
			MainForm main = Start();
			// USD is marked deleted in memory only; the panel must step past it and come back to
			// UAH.
			main.arrMoney.Cast<Money>().First(m => m.name == "USD").isDeleted = true;
			Click(main, "btnRest_Click");
			Assert.Equal("UAH", Control<GradientFilledButton>(main, "btnValute").Text);
			main.Dispose();
		}

		[Fact]
		public void ReportTotalsAndSharesWithTwoCurrencies()
		{
			// Adds a 200 USD income and expenses of 50 USD and 10 UAH today, next to the sample's
			// 100 UAH income and 30 UAH expense.
			MainForm main = Start(30, "", OrderXml(2, DateTime.Today, 1, "200", 1, true), OrderXml(3, DateTime.Today, 1, "50", 1, false),
				OrderXml(4, DateTime.Today, 0, "10", 0, false));
			// The report starts yesterday so today's orders fall inside. It is built without being
			// shown, with main as its owner, and ShowReport1 fills its text box.
			FormReport report = new FormReport(DateTime.Today.AddDays(-1));
			report.Owner = main;
			Call(report, "ShowReport1");
			string text = Control<TextBox>(report, "txtReport").Text;
			// Shares are of each currency's income: UAH spends 40 of 100 (-40%) and keeps 60%, and
			// USD spends 50 of 200 (-25%) and keeps 150 (75%).
			Assert.Contains(" Заработано:   \r\n               100 UAH\r\n               200 USD\r\n", text);
			Assert.Contains(" Потрачено:    \r\n               -40 UAH   [-40%]\r\n               -50 USD   [-25%]\r\n", text);
			Assert.Contains(" Разница:      \r\n               60 UAH   [60%]\r\n               150 USD   [75%]\r\n", text);
			Assert.Contains("    150 USD   [75%]\r\n", text);
			// Per category, Разное's two UAH expenses of 30 and 10 are listed together as -40.
			Assert.Contains(" Разное\r\n    -40 UAH   [-40%]\r\n", text);
			report.Dispose();
			main.Dispose();
		}

		/// <summary>
		/// Runs the entry dialog's closing check and counts the warnings it shows.
		/// </summary>
		private static int Warnings(FormOrder order, string title, string amount, out bool kept)
		{
			int warnings = 0;
			Control<ComboBox>(order, "cmbTitle").Text = title;
			Control<TextBox>(order, "txtAmount").Text = amount;
			CancelEventArgs closing = new CancelEventArgs();
			// Two answers are queued, each counting a warning and pressing OK. Fewer warnings
			// leave answers over, which WithDialogs reports as dialogs that did not open and which
			// is ignored here, while a third warning fails the test.
			Action<Form> warned = box => { warnings++; box.DialogResult = DialogResult.OK; };
			try
			{
				WithDialogs(() => Call(order, "FormOrder_Closing", order, closing), warned, warned);
			}
			catch (Exception e) when (e.Message.Contains("did not open"))
			{
			}
			// Cancel set on the closing arguments means the dialog would stay open.
			kept = closing.Cancel;
			return warnings;
		}

		[Fact]
		public void EntryDialogChecksFieldsAndAmount()
		{
			// The dialog is built but never shown; only its closing check and key handler are
			// called.
			FormOrder order = new FormOrder(new[] { "Разное", null }, new[] { "UAH" }, "UAH", "Разное", "", false, null, "", 1, 0);
			bool kept;
			// A trailing dot is accepted and read as 12.
			Assert.Equal(0, Warnings(order, "Разное", "12.", out kept));
			Assert.False(kept);
			Assert.Equal(12.0, order.Amount);
			// Three decimals draw one warning and keep the dialog open.
			Assert.Equal(1, Warnings(order, "Разное", "1.234", out kept));
			Assert.True(kept);
			// An empty title draws one warning, and with the amount empty too there are two.
			Assert.Equal(1, Warnings(order, "", "5", out kept));
			Assert.True(kept);
			Assert.Equal(2, Warnings(order, "", "", out kept));

			TextBox amount = Control<TextBox>(order, "txtAmount");
			amount.Text = "1.5";
			// With 1.5 already in the box, a letter and a second dot are refused by marking the
			// key handled, while a digit passes.
			foreach (char typed in "a.7")
			{
				KeyPressEventArgs key = new KeyPressEventArgs(typed);
				Call(order, "txtAmount_KeyPress", amount, key);
				Assert.Equal(typed != '7', key.Handled);
			}
			order.Dispose();
		}

		/// <summary>
		/// A down swipe steps to the next category and stops at the last; a left swipe that ends
		/// past the key's edge, given as a wrapped 16-bit coordinate as on the device, deletes.
		/// </summary>
		[Fact]
		public void TouchPadSwipesAtTheEdges()
		{
			FormOrder order = new FormOrder(new[] { "Разное", "ЗП" }, new[] { "UAH" }, "UAH", "Разное", "12", false, null, "", 1, 1);
			DigitTouchPad pad = (DigitTouchPad)Get(order, "myTouchPad");
			TextBox amount = Control<TextBox>(order, "txtAmount");
			// The amount starts as 12 with the caret after both digits.
			amount.Select(2, 0);
			Call(pad.btn1, "OnMouseDown", Mouse(40, 10));
			// 65515 and 65530, read as signed 16-bit values, are -21 and -6, so the release lies
			// left of and above the key and one character of 12 is deleted.
			Call(pad.btn1, "OnMouseUp", Mouse(65535 - 20, 65535 - 5));
			Assert.Equal("1", amount.Text);
			ComboBox title = Control<ComboBox>(order, "cmbTitle");
			title.SelectedIndex = 0;
			// Two downward swipes from index 0: the first moves to 1, and the second finds no
			// further category and stays there.
			for (int i = 0; i < 2; i++)
			{
				Call(pad.btn1, "OnMouseDown", Mouse(10, 0));
				Call(pad.btn1, "OnMouseUp", Mouse(12, 50));
			}
			Assert.Equal(1, title.SelectedIndex);
			order.Dispose();
		}

		[Fact]
		public void SortsNewestFirstAndByTitle()
		{
			// Two extra USD orders, one and three days back, so that newest-first puts the
			// one-day-old order ahead.
			MainForm main = Start(30, "", OrderXml(2, DateTime.Today.AddDays(-3), 2, "1", 1, false), OrderXml(3, DateTime.Today.AddDays(-1), 0, "2", 1, false));
			Call(main, "SortMyArray", 1);
			Call(main, "LoadListView");
			// Sort 1 is newest first: today's two rows lead, then the order from one day back,
			// then the one from three days back.
			Assert.Equal(new[] { "Разное 2 USD", "Пиво 1 USD" }, Rows(main).Skip(2));
			Call(main, "SortMyArray", 2);
			Call(main, "LoadListView");
			// Sort 2 is by title, and ЗП comes before Пиво in Cyrillic order.
			Assert.Equal(new[] { "ЗП 100 UAH", "Пиво 1 USD" }, Rows(main).Take(2));
			main.Dispose();
		}

		[Fact]
		public void SettingsRefuseDuplicateAndEmptyNames()
		{
			// ЗП is live and Пиво is deleted.
			ArrayList goods = new ArrayList { new Goods(0, "ЗП", false), new Goods(1, "Пиво", true) };
			FormGoodsAndValute settings = new FormGoodsAndValute(goods, new ArrayList(), 30, 1, 1, false, "");
			TextBox name = Control<TextBox>(settings, "txtNewGoods");
			// A name of spaces only is dropped without a warning.
			name.Text = "   ";
			Call(settings, "AddGoodsToArr");
			Assert.Equal(2, goods.Count);
			name.Text = "ЗП";
			// A live duplicate shows one warning and adds nothing.
			WithDialogs(() => Call(settings, "AddGoodsToArr"), Press(DialogResult.OK));
			Assert.Equal(2, goods.Count);
			name.Text = "Пиво";
			// A deleted name is revived in place instead of added: no warning, still two entries,
			// the flag cleared and the id expected to become -1.
			Call(settings, "AddGoodsToArr");
			Assert.Equal(2, goods.Count);
			Assert.Equal(-1, ((Goods)goods[1]).id);
			Assert.False(((Goods)goods[1]).isDeleted);
			settings.Dispose();

			ArrayList money = new ArrayList { new Money(0, "UAH", false, true, "0", "0"), new Money(1, "USD", true, true, "0", "0") };
			settings = new FormGoodsAndValute(new ArrayList(), money, 30, 1, 1, false, "");
			settings.Show();
			// The currency tab is selected before its list is used.
			Control<TabControl>(settings, "tabControl1").SelectedIndex = 1;
			Control<ListView>(settings, "lvValute").Items[0].Selected = true;
			Control<TextBox>(settings, "txtNewValute").Text = "USD";
			// Renaming the selected UAH to the existing USD shows two dialogs and leaves the name
			// unchanged.
			WithDialogs(() => Call(settings, "EditValute"), Press(DialogResult.OK), Press(DialogResult.OK));
			Assert.Equal("UAH", ((Money)money[0]).name);
			settings.Dispose();
		}

		[Fact]
		public void DeletedNamesAddedAgainAreStoredAsNotDeleted()
		{
			MainForm main = Start();
			// Goods deletion and currency deletion each ask for confirmation, answered OK, and the
			// settings dialog is answered again after each one.
			WithDialogs(() => Click(main, "menuItemConfig_Click"), settings =>
			{
				Control<ListView>(settings, "lvGoods").Items.Cast<ListViewItem>().First(i => i.Text == "Пиво").Checked = true;
				Click(settings, "btnDelGoods_Click");
			}, Press(DialogResult.OK), settings =>
			{
				Control<ListView>(settings, "lvValute").Items.Cast<ListViewItem>().First(i => i.Text == "USD").Checked = true;
				Click(settings, "btnDelValute_Click");
			}, Press(DialogResult.OK), settings => settings.Close());
			// A second settings session adds the same names back.
			WithDialogs(() => Click(main, "menuItemConfig_Click"), settings =>
			{
				Control<TextBox>(settings, "txtNewGoods").Text = "Пиво";
				Call(settings, "pictureBoxAddGoods1_MouseUp", settings, Mouse(5, 5));
				Control<TextBox>(settings, "txtNewValute").Text = "USD";
				Call(settings, "pictureBoxAddValute1_MouseUp", settings, Mouse(5, 5));
				settings.Close();
			});
			Exit(main);
			// A new form reads the saved file, where both entries must be stored as not deleted.
			main = new MainForm();
			Assert.False(main.arrGoods.Cast<Goods>().First(g => g.name == "Пиво").isDeleted);
			Assert.False(main.arrMoney.Cast<Money>().First(m => m.name == "USD").isDeleted);
			main.Dispose();
		}

		[Fact]
		public void F1OnTheListOpensTheEntryDialog()
		{
			MainForm main = Start();
			IntPtr list = Control<ListView>(main, "listView1").Handle;
			// Mono's internal XplatUI.SendMessage and its Msg enum are reached by reflection so
			// that a key-up message (0x0101) goes straight to the list's window.
			Type xplat = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
			Type msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
			Action<Keys> keyUp = key => xplat.GetMethod("SendMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
				.Invoke(null, new object[] { list, Enum.ToObject(msg, 0x0101), new IntPtr((int)key), IntPtr.Zero });
			string title = null;
			// F1 opens the entry dialog titled for a new entry, and its cancel brings one more
			// dialog, answered OK.
			WithDialogs(() => keyUp(Keys.F1), order => { title = order.Text; Click(order, "btnCancel_Click"); }, Press(DialogResult.OK));
			Assert.Equal("Новая запись", title);
			// F2 must open no dialog at all, since with no answers queued any dialog fails the
			// test.
			WithDialogs(() => keyUp(Keys.F2));
			main.Dispose();
		}
	}
}
