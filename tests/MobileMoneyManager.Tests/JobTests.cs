/*
 * Drives the program end to end through Harness. Each test writes the data file, then builds or
 * starts MainForm and calls its private handlers by reflection, as the user's clicks and keys
 * would. It answers the modal dialogs in the order they open and finally checks the list rows, the
 * balance buttons or the saved file. Tests that must see the file written close the window through
 * Exit, which runs the exit menu handler.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static MobileMoneyManager.Tests.Harness;

namespace MobileMoneyManager.Tests
{
	/// <summary>
	/// One test for each job of JOBS.md, through the forms as the program joins them.
	/// </summary>
	public class JobTests
	{
		[Fact]
		public void Job01_StartListsTheFileOrMakesANewOne()
		{
			MainForm main = Start();
			// The sample data has one income and one expense today, and sorting makes the check
			// independent of the list's own order.
			Assert.Equal(new[] { "ЗП 100 UAH", "Разное 30 UAH" }, Rows(main).OrderBy(r => r));
			// The panel starts on UAH, whose stored spent and rest are 30 and 70.
			Assert.Equal("UAH", Control<GradientFilledButton>(main, "btnValute").Text);
			Assert.Equal("70", Control<GradientFilledButton>(main, "btnRest").Text);
			Assert.Equal("30", Control<GradientFilledButton>(main, "btnSpent").Text);
			main.Dispose();

			// With no file, the constructor is expected to open exactly one dialog, answered OK,
			// and then write a fresh file with four currencies and 19 goods.
			File.Delete(DataFile);
			// main is assigned inside the body so that the new form is kept for the checks after
			// the dialogs are answered.
			WithDialogs(() => main = new MainForm(), Press(DialogResult.OK));
			Assert.True(File.Exists(DataFile));
			Assert.Equal(new[] { "EUR", "RUR", "UAH", "USD" }, main.arrMoney.Cast<Money>().Select(m => m.name));
			Assert.Equal(19, main.arrGoods.Count);
			main.Dispose();
		}

		/// <summary>
		/// Runs the program's own Main, types the password into the login dialog, and tells
		/// whether the main window was shown.
		/// </summary>
		private static bool StartWithPassword(string typed)
		{
			bool shown = false;
			// Polls every 50 ms on the test thread's message loop. The first visible MainForm it
			// finds is recorded and closed, which ends the loop that Main runs for its
			// ApplicationContext.
			System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer();
			closer.Interval = 50;
			closer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f is MainForm && f.Visible)
					{
						shown = true;
						f.Close();
						return;
					}
			};
			closer.Start();
			// Main is invoked through the assembly's entry point; the single answer types into the
			// login box and calls the OK handler, which sets the login dialog's result.
			WithDialogs(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null), login =>
			{
				Control<TextBox>(login, "txtPassword").Text = typed;
				Click(login, "btnOk_Click");
			});
			// Disposing stops the poller, so it cannot close forms belonging to later tests.
			closer.Dispose();
			return shown;
		}

		[Fact]
		public void Job02_PasswordAtStart()
		{
			// Both runs read the same file, which turns the password check on; the wrong password
			// must leave the main window unshown, and only the stored one shows it.
			WriteData(30, "<password>abc</password><is_password>1</is_password>");
			Assert.False(StartWithPassword("wrong"));
			Assert.True(StartWithPassword("abc"));
		}

		[Fact]
		public void Job03_NewEntry()
		{
			MainForm main = Start();
			WithDialogs(() => Click(main, "menuItemNew_Click"), order =>
			{
				Control<ComboBox>(order, "cmbTitle").Text = "Пиво";
				Control<TextBox>(order, "txtAmount").Text = "12.5";
				Control<ComboBox>(order, "cmbMoney").Text = "USD";
				Click(order, "btnOk_Click");
			});
			// The new entry is expected as the first row, and spending 12.5 USD from a zero
			// balance makes spent 12.5 and rest -12.5.
			Assert.Equal("Пиво 12.5 USD", Rows(main)[0]);
			Assert.Equal("12.5/-12.5", Balance(main, "USD"));
			main.Dispose();
		}

		[Fact]
		public void Job04_EditEntry()
		{
			MainForm main = Start();
			SelectRow(main, "Разное 30 UAH");
			WithDialogs(() => Click(main, "menuItemEdit_Click"), order =>
			{
				// The dialog opens filled from the selected row.
				Assert.Equal("30", Control<TextBox>(order, "txtAmount").Text);
				Control<TextBox>(order, "txtAmount").Text = "20";
				Control<ComboBox>(order, "cmbMoney").Text = "USD";
				Click(order, "btnOk_Click");
			});
			Assert.Contains("Разное 20 USD", Rows(main));
			// Moving the 30 UAH expense to 20 USD takes it off UAH, back to 0 spent and 100 rest,
			// and books 20 against USD.
			Assert.Equal("0/100", Balance(main, "UAH"));
			Assert.Equal("20/-20", Balance(main, "USD"));
			main.Dispose();
		}

		[Fact]
		public void Job05_DeleteEntry()
		{
			MainForm main = Start();
			SelectRow(main, "Разное 30 UAH");
			// The one dialog is the delete confirmation; OK removes the row and UAH returns to 0
			// spent and 100 rest.
			WithDialogs(() => Click(main, "menuItemDel_Click"), Press(DialogResult.OK));
			Assert.Equal(new[] { "ЗП 100 UAH" }, Rows(main));
			Assert.Equal("0/100", Balance(main, "UAH"));
			main.Dispose();
		}

		[Fact]
		public void Job06_SortByColumnAndReverse()
		{
			// A third order of 55 USD sits between the two sample amounts so that the order by
			// amount is visible.
			MainForm main = Start(30, "", OrderXml(2, DateTime.Today, 2, "55", 1, false));
			Call(main, "listView1_ColumnClick", main, new ColumnClickEventArgs(2));
			// The first click on column 2 lists by amount from largest to smallest, and a second
			// click on the same column reverses it.
			Assert.Equal(new[] { "ЗП 100 UAH", "Пиво 55 USD", "Разное 30 UAH" }, Rows(main));
			Call(main, "listView1_ColumnClick", main, new ColumnClickEventArgs(2));
			Assert.Equal(new[] { "Разное 30 UAH", "Пиво 55 USD", "ЗП 100 UAH" }, Rows(main));
			Exit(main);
			// The reversed sort is expected to be saved as -3.
			Assert.Contains("<sort_by>-3</sort_by>", File.ReadAllText(DataFile));
		}

		[Fact]
		public void Job07_PeriodPaging()
		{
			// -30 shows the current calendar month, so an order dated a month back is outside it.
			// The Left key pages back to the month that holds only that order, and the Next menu
			// item returns.
			MainForm main = Start(-30, "", OrderXml(2, DateTime.Today.AddMonths(-1), 2, "55", 1, false));
			Assert.Equal(2, Rows(main).Length);
			Call(main, "MainForm_KeyDown", main, new KeyEventArgs(Keys.Left));
			Assert.Equal(new[] { "Пиво 55 USD" }, Rows(main));
			Click(main, "menuItemPeriodNext_Click");
			Assert.Equal(2, Rows(main).Length);
			main.Dispose();
		}

		[Fact]
		public void Job08_BalancePanel()
		{
			MainForm main = Start();
			GradientFilledButton rest = Control<GradientFilledButton>(main, "btnRest");
			// A known size fixes which pixel rows are the top and the bottom of the face.
			rest.Size = new System.Drawing.Size(60, 40);
			using (System.Drawing.Bitmap face = new System.Drawing.Bitmap(60, 40))
			{
				rest.DrawToBitmap(face, new System.Drawing.Rectangle(0, 0, 60, 40));
				// The top row should match StartColor and the bottom row EndColor, within 2 to
				// allow for rounding in the gradient.
				Assert.InRange(face.GetPixel(2, 0).R, rest.StartColor.R - 2, rest.StartColor.R + 2);
				Assert.InRange(face.GetPixel(2, 39).R, rest.EndColor.R - 2, rest.EndColor.R + 2);
			}
			// Each click moves the panel to the next currency: USD has a rest of 0, and a second
			// click wraps back to UAH.
			Click(main, "btnRest_Click");
			Assert.Equal("USD", Control<GradientFilledButton>(main, "btnValute").Text);
			Assert.Equal("0", rest.Text);
			Click(main, "btnRest_Click");
			Assert.Equal("UAH", Control<GradientFilledButton>(main, "btnValute").Text);
			main.Dispose();
		}

		[Fact]
		public void Job09_DigitTouchPad()
		{
			MainForm main = Start();
			WithDialogs(() => Click(main, "menuItemNew_Click"), order =>
			{
				DigitTouchPad pad = (DigitTouchPad)Get(order, "myTouchPad");
				TextBox amount = Control<TextBox>(order, "txtAmount");
				ComboBox title = Control<ComboBox>(order, "cmbTitle");
				// The mouse messages as Mono hands them to a key: down, or double click for a quick
				// second tap, then up.
				Action<Control, int, int, int> send = (key, msg, x, y) =>
					Call(key, "WndProc", Message.Create(key.Handle, msg, new IntPtr(1), new IntPtr((y << 16) | (x & 0xFFFF))));
				// A tap sends a press and then a release (0x0202) at the same point. wParam 1
				// marks the left button as held, and lParam packs Y into the high 16 bits and X
				// into the low 16, so a negative X keeps only its low bits.
				Action<Control, int> tap = (key, down) => { send(key, down, 10, 10); send(key, 0x0202, 10, 10); };
				// Typed in turn, 1 . 5 . 2 back 0 builds 1, 1., 1.5, then 1.52, back to 1.5, then
				// 1.50; the second dot is refused.
				foreach (Control key in new Control[] { pad.btn1, pad.btnDot, pad.btn5, pad.btnDot, pad.btn2, pad.btnBack, pad.btn0 })
					tap(key, 0x0201);
				// A double-click message (0x0203) followed by a release still counts as a tap and
				// adds the last 0, giving 1.500.
				tap(pad.btn0, 0x0203);
				Assert.Equal("1.500", amount.Text);
				// Pressed at X 40 and released at X -20, past the key's left edge, is a left swipe
				// that deletes one character.
				send(pad.btn5, 0x0201, 40, 10);
				send(pad.btn5, 0x0202, -20, 12);
				Assert.Equal("1.50", amount.Text);
				// An upward swipe from Y 45 to -10 steps the category back from index 1 to 0.
				title.SelectedIndex = 1;
				Call(pad.btn5, "OnMouseDown", Mouse(10, 45));
				Call(pad.btn5, "OnMouseUp", Mouse(12, -10));
				Assert.Equal(0, title.SelectedIndex);
				// Cancel opens one more dialog, answered OK, and no entry is added, so the list
				// keeps its two rows.
				Click(order, "btnCancel_Click");
			}, Press(DialogResult.OK));
			Assert.Equal(2, Rows(main).Length);
			main.Dispose();
		}

		[Fact]
		public void Job10_SettingsAreApplied()
		{
			MainForm main = Start();
			WithDialogs(() => Click(main, "menuItemConfig_Click"), settings =>
			{
				Control<TextBox>(settings, "txtNewGoods").Text = "Книги";
				// The add images act on mouse release, so the handler is called directly with a
				// point inside the image.
				Call(settings, "pictureBoxAddGoods1_MouseUp", settings, Mouse(5, 5));
				Control<TextBox>(settings, "txtNewValute").Text = "PLN";
				Call(settings, "pictureBoxAddValute1_MouseUp", settings, Mouse(5, 5));
				// The current-month choice is expected to become daysCount -30.
				Control<RadioButton>(settings, "rbCurMonth").Checked = true;
				Control<CheckBox>(settings, "chEnableComments").Checked = false;
				Control<ListView>(settings, "lvGoods").Items.Cast<ListViewItem>().First(i => i.Text == "Пиво").Checked = true;
				// Deleting asks for confirmation, answered OK, after which the settings dialog is
				// answered again and closed.
				Click(settings, "btnDelGoods_Click");
			}, Press(DialogResult.OK), settings => settings.Close());
			Assert.Equal(-30, Get(main, "daysCount"));
			Assert.Equal(0, Get(main, "enableComments"));
			Assert.Equal(new[] { "PLN", "UAH", "USD" }, main.arrMoney.Cast<Money>().Select(m => m.name));
			Exit(main);
			string file = File.ReadAllText(DataFile);
			Assert.Contains("<name>Книги</name>", file);
			// The deleted goods row stays in the file with its flag set; the expected indentation
			// uses the platform's line break so that it matches the written XML.
			Assert.Contains("<name>Пиво</name>\r\n    <is_deleted>True</is_deleted>".Replace("\r\n", Environment.NewLine), file);
			Assert.Contains("<day_count_in_list>-30</day_count_in_list>", file);
			Assert.Contains("<enable_comments>0</enable_comments>", file);
		}

		[Fact]
		public void Job11_Report()
		{
			MainForm main = Start();
			string first = null, later = null;
			WithDialogs(() => Click(main, "menuItemReport_Click"), report =>
			{
				// The report opens over today's data: 100 income less 30 spent leaves 70, shown as
				// 70% of the income.
				first = Control<TextBox>(report, "txtReport").Text;
				// A start of tomorrow leaves no orders, so pressing and releasing the report image
				// is expected to clear the text.
				Control<DateTimePicker>(report, "dtpStart").Value = DateTime.Today.AddDays(1);
				PictureBox button = Control<PictureBox>(report, "pictureBoxReport1");
				Call(report, "pictureBoxReport1_MouseDown", button, Mouse(5, 5));
				Call(report, "pictureBoxReport1_MouseUp", button, Mouse(5, 5));
				later = Control<TextBox>(report, "txtReport").Text;
				report.Close();
			});
			Assert.Contains(" Разница:      \r\n               70 UAH   [70%]\r\n", first);
			Assert.Equal("", later);
			main.Dispose();
		}

		[Fact]
		public void Job12_About()
		{
			MainForm main = Start();
			string text = null;
			WithDialogs(() => Click(main, "menuItemAbout_Click"), about =>
			{
				// All of the dialog's control texts are joined, so the check does not depend on
				// which label holds which line.
				text = string.Join(" ", about.Controls.Cast<Control>().Select(c => c.Text));
				// The button's DialogResult.OK closes the dialog.
				about.Controls.OfType<Button>().First().PerformClick();
			});
			Assert.Contains("Mobile Money Manager", text);
			Assert.Contains("Версия " + typeof(MainForm).Assembly.GetName().Version, text);
			main.Dispose();
		}

		[Fact]
		public void Job13_ExitSavesAndTheNextStartShowsTheSame()
		{
			MainForm main = Start();
			// AddOrder books a 5.5 USD expense directly, without the entry dialog.
			Call(main, "AddOrder", DateTime.Today, 2, 5.5, 1, false, "x");
			// A changed column width checks that the layout is saved as well as the data.
			Control<ListView>(main, "listView1").Columns[1].Width = 120;
			Exit(main);
			// A second form reads the file that Exit wrote.
			main = new MainForm();
			main.Show();
			Assert.Equal(new[] { "ЗП 100 UAH", "Пиво 5.5 USD", "Разное 30 UAH" }, Rows(main).OrderBy(r => r));
			Assert.Equal("5.5/-5.5", Balance(main, "USD"));
			Assert.Equal(120, Control<ListView>(main, "listView1").Columns[1].Width);
			main.Dispose();
		}
	}
}
