/*
 * Provides a tabbed dialog for editing two name lists, goods and money accounts, plus settings for
 * the display period, touch pad, record comments and a startup password. The constructor receives
 * the caller's lists and settings and loads them into the controls. Add, rename and delete change
 * the list objects in place, and each change is followed by a rebuild of the matching list view.
 * Deleting only sets isDeleted; adding a name that matches a deleted entry revives that entry
 * instead of inserting a second one. Picture-box buttons come in stacked sets whose visibility the
 * mouse handlers swap, and the period, touch pad and comment settings are written back to fields
 * in the Closed handler.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace MobileMoneyManager
{
	/// <summary>
	/// Summary description for FormGoodsAndValute.
	/// </summary>
	public partial class FormGoodsAndValute : System.Windows.Forms.Form
	{
		/// <summary>
		/// Replaced in the constructor by the caller's ArrayList reference, so additions, renames
		/// and deletions made here change the caller's list itself.
		/// </summary>
		private ArrayList arrGoods = new ArrayList();
		private ArrayList arrMoney = new ArrayList();

		/// <summary>
		/// Either a positive count of recent days or one of the negative codes -30, -90, -360 or
		/// -888 that pick the month, quarter, year or all-time radio button.
		/// </summary>
		private int daysCount;
		/// <summary>
		/// Set only by EditGoods and EditValute. Adding and deleting entries never set it.
		/// </summary>
		private bool isWasEdit = false;
		/// <summary>
		/// Running count of checked rows in lvGoods, kept by lvGoods_ItemCheck. It drives whether
		/// the delete button is active and is reset to zero whenever the list view is rebuilt.
		/// </summary>
		private int countGoodsCheck = 0;
		private int countValuteCheck = 0;
		/// <summary>
		/// Assigned only in the Closed handler (1 for checked, 0 otherwise), so EnableTouchPad
		/// returns 0 until the form has closed. The constructor parameter of the same name is used
		/// only to set the check box.
		/// </summary>
		private int enableTouchPad;
		private int enableComments;
		/// <summary>
		/// Конструктор
		/// </summary>
		public FormGoodsAndValute()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Конструктор
		/// </summary>
		public FormGoodsAndValute(ArrayList Goods, ArrayList Money, int days, int enableTouchPad, int enableComments, bool isPassword, string password)
		{
			// Must run first, because every step below writes to controls that it creates.
			InitializeComponent();

			daysCount = days;
			// Maps the stored code back to a radio button. For example, days=45 falls to default,
			// so rbDays stays checked and the box shows "45", while days=-90 checks the quarter
			// button and leaves the box empty.
			switch (days)
			{
				case -30:
					rbCurMonth.Checked=true;
					break;
				case -90:
					rbCurCvartal.Checked=true;
					break;
				case -360:
					rbCurYear.Checked=true;
					break;
				case -888:
					rbInfinity.Checked=true;
					break;
				default:
					rbDays.Checked=true;
					txtDaysCount.Text=daysCount.ToString();
					break;
			}
			// Each list must be assigned before its Load method runs, because the Load methods
			// read from these fields.
			arrGoods=Goods;
			LoadGoodsListView();
			arrMoney=Money;
			LoadMoneyListView();

			if (enableComments==1)
				chEnableComments.Checked=true;
			else
				chEnableComments.Checked=false;
			if (enableTouchPad==1)
				chEnableTouchPad.Checked=true;
			else
				chEnableTouchPad.Checked=false;

			// This must come before the next check: IsPassword reads chbSecurity.Checked, so the
			// password box becomes read-only exactly when the incoming isPassword is false.
			chbSecurity.Checked=isPassword;
			if (!IsPassword)
				txtPassword.ReadOnly=true;
			txtPassword.Text=password;
		}
		/// <summary>
		/// Пароль
		/// </summary>
		public string Password
		{
			// Returns the box text whether or not the password check box is ticked.
			get
			{
				return(txtPassword.Text);
			}
		}
		public bool IsPassword
		{
			get
			{
				return(chbSecurity.Checked);
			}
		}
		/// <summary>
		/// Количество дней для отображения
		/// </summary>
		public int Days
		{
			// Only meaningful after Closed has run; before that it is the value passed to the
			// constructor.
			get
			{
				return(daysCount);
			}
		}
		public int EnableTouchPad
		{
			get
			{
				return(enableTouchPad);
			}
		}
		public int EnableComments
		{
			get
			{
				return (enableComments);
			}
		}
		/// <summary>
		/// Были ли внесены изменения в справочники
		/// </summary>
		public bool IsWasEdit
		{
			get
			{
				return(isWasEdit); 
			}
		}
		/// <summary>
		/// Загрузить данные в наименования
		/// </summary>
		private void LoadGoodsListView()
		{
			// Rebuilds from scratch and skips deleted entries, so list view rows follow the array
			// order of live items only. Row index therefore does not match array index, which is
			// why other methods look entries up by name.
			lvGoods.Items.Clear();
			foreach (Goods g in arrGoods)
			{
				if (!g.isDeleted)
				{
					ListViewItem lvi=new ListViewItem(g.name);
					lvGoods.Items.Add(lvi);
				}
			}
			// Clearing the items drops every check mark, so the delete button is set to its
			// unavailable image and the check counter restarts at zero to match.
			pictureBoxDelGoods1.Visible=false;
			pictureBoxDelGoods2.Visible=false;
			pictureBoxDelGoods3.Visible=true;
			countGoodsCheck=0;
		}
		/// <summary>
		/// Загрузить данные в доходники
		/// </summary>
		private void LoadMoneyListView()
		{
			lvValute.Items.Clear();
			foreach (Money m in arrMoney)
			{
				if (!m.isDeleted)
				{
					ListViewItem lvi=new ListViewItem(m.name);
					lvValute.Items.Add(lvi);
				}
			}
			pictureBoxDelValute1.Visible=false;
			pictureBoxDelValute2.Visible=false;
			pictureBoxDelValute3.Visible=true;
			countValuteCheck=0;
		}
		/// <summary>
		/// Добавить наименование в массив
		/// </summary>
		private void AddGoodsToArr()
		{
			// A blank or whitespace-only name is ignored. The duplicate test below compares the
			// untrimmed text exactly, so "Food " and "Food" count as different names.
			if (txtNewGoods.Text.Trim()=="")
				return;
			foreach (Goods g in arrGoods)
			{
				if (txtNewGoods.Text==g.name)
				{
					// An entry that was previously deleted is revived instead of duplicated. Its
					// id is reset to -1, the same id a brand-new entry gets.
					if (g.isDeleted)
					{
						g.id=-1;
						g.isDeleted=false;
						txtNewGoods.Text="";
						return;
					}
					MessageBox.Show("Добавляемое название уже имеется в списке.","Внимание");
					return;
				}
			}
			Goods gd=new Goods(-1,txtNewGoods.Text,false);
			// Inserted at index 0, so after LoadGoodsListView the new name appears as the top row.
			arrGoods.Insert(0,gd);
			txtNewGoods.Text="";
		}
		/// <summary>
		/// Добавить в массив доходники
		/// </summary>
		private void AddMoneyToArr()
		{
			if (txtNewValute.Text.Trim()=="") 
				return;
			foreach (Money m in arrMoney)
			{
				if (txtNewValute.Text==m.name)
				{
					if (m.isDeleted)
					{

						m.id=-1;
						m.isDeleted=false;
						txtNewValute.Text="";
						return;
					}
					MessageBox.Show("Добавляемое название уже имеется в списке.","Внимание");
					return;
				}
			}

			// New accounts are inserted at the front with id -1, like new goods.
			Money mn=new Money(-1,txtNewValute.Text,false,true,"0","0");
			arrMoney.Insert(0,mn);
			txtNewValute.Text="";
		}
		/// <summary>
		/// Удалить название из массива
		/// </summary>
		private bool DelGoods()
		{
			// Defaults to Cancel, so a stray Enter does not delete anything.
			if (MessageBox.Show("Удалить отмеченные элементы?","Удаление",MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Cancel)
				return(false);
			for (int i=0;i<lvGoods.Items.Count;i++)
			{
				if (lvGoods.Items[i].Checked)
				{
					// Each checked row is matched to the first array entry with the same name. If
					// none matches, the flag is set on a fresh Goods object that is not in
					// arrGoods, and the list is unchanged.
					string st=lvGoods.Items[i].SubItems[0].Text;
					Goods gd=new Goods();
					for (int j=0;j<arrGoods.Count;j++)
					{
						
						if (st==((Goods)arrGoods[j]).name)
						{
							gd=(Goods)arrGoods[j];
							break;
						}
					}
					gd.isDeleted=true;
				}
			}
			// Returns false only on Cancel. The caller rebuilds the list view only on true, and
			// that rebuild also clears the check marks and resets countGoodsCheck.
			return(true);
		}
		/// <summary>
		/// Редактировать избранный элемент
		/// </summary>
		private void EditGoods()
		{
			// Needs a selected row and a non-blank new name.
			if (lvGoods.SelectedIndices.Count<=0 || txtNewGoods.Text.Trim()=="")
				return;
			DialogResult dg=MessageBox.Show("Изменение названия приведет к изменению всех внесенных ранее записей! Продолжить?","Редактирование",
				MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if (dg==DialogResult.Cancel)
				return;

			int key=lvGoods.SelectedIndices[0];
			string oldName=lvGoods.Items[key].SubItems[0].Text;

			string st;
			// Any existing name, live or deleted, blocks the rename. Because selecting a row
			// copies its name into txtNewGoods, pressing edit without changing the text matches
			// the selected entry itself and shows the "already in the list" message.
			foreach (Goods g in arrGoods)
			{
				st="";
				if (txtNewGoods.Text==g.name)
				{
					if (g.isDeleted)
					{
						st="Название \""+g.name+"\" использовалось ранее и было удалено.";
					}
					else
					{
						st="Название \""+g.name+"\" уже имеется в списке.";

					}					
					MessageBox.Show("Невозможно выполнить редактирование. "+st,"Внимание");
					return;
				}
			}
			Goods editGoods=new Goods();

			// The entry is found by the old row text rather than by row index, since deleted
			// entries make the two indices differ.
			for (int i=0;i<arrGoods.Count;i++)
			{
				if (oldName==((Goods)arrGoods[i]).name)
				{
					editGoods=(Goods)arrGoods[i];
					break;
				}
			}
			// Renaming the shared object changes it for the caller too, and isWasEdit tells the
			// caller that names used in saved records have changed.
			editGoods.name=txtNewGoods.Text;
			txtNewGoods.Text="";
			LoadGoodsListView();
			isWasEdit=true;
		}
		/// <summary>
		/// Редактировать выбранный элемент
		/// </summary>
		private void EditValute()
		{
			if (lvValute.SelectedIndices.Count<=0 || txtNewValute.Text.Trim()=="")
				return;
			DialogResult dg=MessageBox.Show("Изменение названия приведет к изменению всех внесенных ранее записей! Продолжить?","Редактирование",
				MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if (dg==DialogResult.Cancel)
				return;

			// Same flow as EditGoods: confirm, refuse any existing name, find the entry by its old
			// name, rename it and rebuild the list.
			int key=lvValute.SelectedIndices[0];
			string oldName=lvValute.Items[key].SubItems[0].Text;
			// As for categories, a name that any account, deleted or not, already has is refused.
			foreach (Money m in arrMoney)
			{
				if (txtNewValute.Text==m.name)
				{
					MessageBox.Show("Невозможно выполнить редактирование. Название \""+m.name+(m.isDeleted ? "\" использовалось ранее и было удалено." : "\" уже имеется в списке."),"Внимание");
					return;
				}
			}
			Money editMoney=new Money();
			for (int i=0;i<arrMoney.Count;i++)
			{
				if (oldName==((Money)arrMoney[i]).name)
				{
					editMoney=(Money)arrMoney[i];
					break;
				}
			}
			editMoney.name=txtNewValute.Text;
			txtNewValute.Text="";
			LoadMoneyListView();
			isWasEdit=true;
		}
		/// <summary>
		/// Удалить отмеченные элементы
		/// </summary>
		private bool DelValute()
		{
			if (MessageBox.Show("Удалить отмеченные элементы?","Удаление",MessageBoxButtons.OKCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2)==DialogResult.Cancel)
				return(false);
			// Same matching as DelGoods: each checked row marks the first account with the same
			// name as deleted.
			for (int i=0;i<lvValute.Items.Count;i++)
			{
				if (lvValute.Items[i].Checked)
				{
					string st=lvValute.Items[i].SubItems[0].Text;
					Money m=new Money();
					for (int j=0;j<arrMoney.Count;j++)
					{
						
						if (st==((Money)arrMoney[j]).name)
						{
							m=(Money)arrMoney[j];
							break;
						}
					}
					m.isDeleted=true;
				}
			}
			return(true);
		}
		/// <summary>
		/// Обработчик функции : Добавить счет
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxAddValute1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Pressing swaps the normal image for the pressed image stacked at the same location.
			pictureBoxAddValute1.Visible=false;
			pictureBoxAddValute2.Visible=true;

		}
		/// <summary>
		/// Обработчик функции : Добавить счет
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxAddValute1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The pressed image is always restored, but the add runs only if the release point is
			// inside the button. e is relative to the picture box and Bounds is in parent
			// coordinates, so Location is added. For example, at Location (143,137) a release at
			// e=(5,5) tests (148,142), which lies inside the 16x16 bounds.
			pictureBoxAddValute1.Visible=true;
			pictureBoxAddValute2.Visible=false;
			Rectangle r=pictureBoxAddValute1.Bounds;
			if (r.Contains(e.X+pictureBoxAddValute1.Location.X,e.Y+pictureBoxAddValute1.Location.Y))
			{
				AddMoneyToArr();
				LoadMoneyListView();
			}
		}
		/// <summary>
		/// Обработчик функции : Добавить счет
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxAddValute1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			//на устройстве движение бывает только при нажатии
			if (e.Button==MouseButtons.None)
				return;
			// While the stylus is held, moving outside the 0..Width by 0..Height area shows the
			// normal image, and moving back inside shows the pressed image again, like a standard
			// button.
			if (e.X<0 || e.X>pictureBoxAddValute1.Size.Width || e.Y<0 || e.Y>pictureBoxAddValute1.Size.Height)
			{
				pictureBoxAddValute1.Visible=true;
				pictureBoxAddValute2.Visible=false;
			}
			else
			{
				pictureBoxAddValute1.Visible=false;
				pictureBoxAddValute2.Visible=true;
			}
		}
		/// <summary>
		/// Обработчик функции : Добавить название
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxAddGoods1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			pictureBoxAddGoods1.Visible=false;
			pictureBoxAddGoods2.Visible=true;
		}
		/// <summary>
		/// Обработчик функции : Добавить название
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxAddGoods1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button==MouseButtons.None)
				return;
			if (e.X<0 || e.X>pictureBoxAddGoods1.Size.Width || e.Y<0 || e.Y>pictureBoxAddGoods1.Size.Height)
			{
				pictureBoxAddGoods1.Visible=true;
				pictureBoxAddGoods2.Visible=false;
			}
			else
			{
				pictureBoxAddGoods1.Visible=false;
				pictureBoxAddGoods2.Visible=true;
			}
		}
		/// <summary>
		/// Обработчик функции : Добавить название
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxAddGoods1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			pictureBoxAddGoods1.Visible=true;
			pictureBoxAddGoods2.Visible=false;
			// An empty box skips the add here. AddGoodsToArr also rejects names that are only
			// spaces.
			if (txtNewGoods.Text=="")
				return;
			Rectangle r=pictureBoxAddGoods1.Bounds;
			if (r.Contains(e.X+pictureBoxAddGoods1.Location.X,e.Y+pictureBoxAddGoods1.Location.Y))
			{
				AddGoodsToArr();
				LoadGoodsListView();
			}

		}
		/// <summary>
		/// Обработчик функции : Удалить отмеченные
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelGoods_Click(object sender, System.EventArgs e)
		{
			// The list view is rebuilt only when the user confirmed the deletion.
			if (DelGoods())
			{
				LoadGoodsListView();
			}
		}
		/// <summary>
		/// Обработчик функции : Удалить отмеченные
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelValute_Click(object sender, System.EventArgs e)
		{
			if (DelValute())
			{
				LoadMoneyListView();
			}
		}
		/// <summary>
		/// Обработчик функции : Редактирование
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEditGoods_Click(object sender, System.EventArgs e)
		{
			EditGoods();
		}
		/// <summary>
		/// Обработчик функции : Редактирование
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEditValute_Click(object sender, System.EventArgs e)
		{
			EditValute();
		}
		/// <summary>
		/// Обработчик при выборе элемента
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvGoods_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Selecting a row enables the edit button and copies the row's name into the text box
			// for editing. Clearing the selection shows the unavailable image and empties the box.
			if (lvGoods.SelectedIndices.Count>0)
			{
				pictureBoxEditGoods1.Visible=true;
				pictureBoxEditGoods2.Visible=false;
				pictureBoxEditGoods3.Visible=false;
				int key=lvGoods.SelectedIndices[0];
				txtNewGoods.Text=lvGoods.Items[key].SubItems[0].Text;
			}
			else
			{
				pictureBoxEditGoods1.Visible=false;
				pictureBoxEditGoods2.Visible=false;
				pictureBoxEditGoods3.Visible=true;
				txtNewGoods.Text="";
			}
		}
		/// <summary>
		/// Обработчик при выборе элемента
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvGoods_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// e.NewValue is the state being applied, so each tick adds one and each untick
			// subtracts one. For example, checking two rows and unchecking one leaves 1, so the
			// delete button stays active.
			if (e.NewValue==CheckState.Checked)
			{
				countGoodsCheck++;
			}
			else
			{
				countGoodsCheck--;
			}
			if (countGoodsCheck>0)
			{
				pictureBoxDelGoods1.Visible=true;
				pictureBoxDelGoods2.Visible=false;
				pictureBoxDelGoods3.Visible=false;
			}
			else
			{
				pictureBoxDelGoods1.Visible=false;
				pictureBoxDelGoods2.Visible=false;
				pictureBoxDelGoods3.Visible=true;
			}
		}
		/// <summary>
		/// Обработчик события MouseDown
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A single handler serves the edit and delete buttons on both tabs and tells them
			// apart by control name. When image 3 (the unavailable image) is showing, pressing
			// does nothing.
			PictureBox p=(PictureBox)sender;
			string st=p.Name;
			switch (st)
			{
				case "pictureBoxEditGoods1" :
					if (!pictureBoxEditGoods3.Visible)
					{
						pictureBoxEditGoods1.Visible=false;
						pictureBoxEditGoods2.Visible=true;
					}
					break;
				case "pictureBoxDelGoods1" :
					if (!pictureBoxDelGoods3.Visible)
					{
						pictureBoxDelGoods1.Visible=false;
						pictureBoxDelGoods2.Visible=true;
					}
					break;

				case "pictureBoxEditValute1" :
					if (!pictureBoxEditValute3.Visible)
					{
						pictureBoxEditValute1.Visible=false;
						pictureBoxEditValute2.Visible=true;
					}
					break;
				case "pictureBoxDelValute1" :
					if (!pictureBoxDelValute3.Visible)
					{
						pictureBoxDelValute1.Visible=false;
						pictureBoxDelValute2.Visible=true;
					}
					break;

			}		
		}
		/// <summary>
		/// Обработчик события MouseMove
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button==MouseButtons.None)
				return;
			PictureBox p=(PictureBox)sender;
			// p2 is set to the pressed image for the matching button and is only assigned while
			// that button's unavailable image is hidden.
			PictureBox p2=null;
			string st=p.Name;
			switch (st)
			{
				case "pictureBoxEditGoods1" :
					if (!pictureBoxEditGoods3.Visible)
					{
						p2=pictureBoxEditGoods2;
					}
					break;
				case "pictureBoxDelGoods1" :
					if (!pictureBoxDelGoods3.Visible)
					{
						p2=pictureBoxDelGoods2;

					}
					break;

				case "pictureBoxEditValute1" :
					if (!pictureBoxEditValute3.Visible)
					{
						p2=pictureBoxEditValute2;

					}
					break;
				case "pictureBoxDelValute1" :
					if (!pictureBoxDelValute3.Visible)
					{
						p2=pictureBoxDelValute2;

					}
					break;

			}		
			// Uses the same inside/outside test as the add buttons to swap between the normal and
			// pressed images while dragging.
			if (e.X<0 || e.X>p.Size.Width || e.Y<0 || e.Y>p.Size.Height)
			{
				p.Visible=true;
				p2.Visible=false;
			}
			else
			{
				p.Visible=false;
				p2.Visible=true;
			}
		}
		/// <summary>
		/// Обработчик события MouseUp
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBox_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox p=(PictureBox)sender;
			string st=p.Name;
			switch (st)
			{
				case "pictureBoxEditGoods1" :
					// No action when the button shows its unavailable image. Otherwise the normal
					// image is restored, and the action runs only if the release falls within the
					// button's own 0..Width by 0..Height area.
					if (pictureBoxEditGoods3.Visible)
						return;
					pictureBoxEditGoods1.Visible=true;
					pictureBoxEditGoods2.Visible=false;
					if (e.X<0 || e.X>p.Size.Width || e.Y<0 || e.Y>p.Size.Height)
					{
						break;
					}				
					EditGoods();
					break;
				case "pictureBoxDelGoods1" :
					if (pictureBoxDelGoods3.Visible)
						return;
					pictureBoxDelGoods1.Visible=true;
					pictureBoxDelGoods2.Visible=false;
					if (e.X<0 || e.X>p.Size.Width || e.Y<0 || e.Y>p.Size.Height)
					{
						break;
					}
					if (DelGoods())
					{
						LoadGoodsListView();
					}
					break;

				case "pictureBoxEditValute1" :
					if (pictureBoxEditValute3.Visible)
						return;
					pictureBoxEditValute1.Visible=true;
					pictureBoxEditValute2.Visible=false;
					if (e.X<0 || e.X>p.Size.Width || e.Y<0 || e.Y>p.Size.Height)
					{
						break;
					}
					EditValute();
					break;
				case "pictureBoxDelValute1" :
					if (pictureBoxDelValute3.Visible)
						return;
					pictureBoxDelValute1.Visible=true;
					pictureBoxDelValute2.Visible=false;
					if (e.X<0 || e.X>p.Size.Width || e.Y<0 || e.Y>p.Size.Height)
					{
						break;
					}
					if (DelValute())
					{
						LoadMoneyListView();
					}
					break;

			}		
		}
		/// <summary>
		/// Обработчик при выборе элемента
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvValute_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Same behaviour as lvGoods_SelectedIndexChanged, for the account list.
			if (lvValute.SelectedIndices.Count>0)
			{
				pictureBoxEditValute1.Visible=true;
				pictureBoxEditValute2.Visible=false;
				pictureBoxEditValute3.Visible=false;
				int key=lvValute.SelectedIndices[0];
				txtNewValute.Text=lvValute.Items[key].SubItems[0].Text;
			}
			else
			{
				pictureBoxEditValute1.Visible=false;
				pictureBoxEditValute2.Visible=false;
				pictureBoxEditValute3.Visible=true;
				txtNewValute.Text="";
			}
		}
		/// <summary>
		/// Обработчик при выборе элемента
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lvValute_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			// Same counting as lvGoods_ItemCheck. LoadMoneyListView resets countValuteCheck
			// together with the check marks.
			if (e.NewValue==CheckState.Checked)
			{
				countValuteCheck++;
			}
			else
			{
				countValuteCheck--;
			}
			if (countValuteCheck>0)
			{
				pictureBoxDelValute1.Visible=true;
				pictureBoxDelValute2.Visible=false;
				pictureBoxDelValute3.Visible=false;
			}
			else
			{
				pictureBoxDelValute1.Visible=false;
				pictureBoxDelValute2.Visible=false;
				pictureBoxDelValute3.Visible=true;
			}
		}
		/// <summary>
		/// Обработчик при вводе текста в поле "Количество дней"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtDaysCount_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//блокируем ввод букв и символов

			bool b=Char.IsDigit(e.KeyChar);
			// Control characters such as Backspace pass through, so only digits and editing keys
			// reach the box. With MaxLength 3 the count can go up to 999.
			bool b1=Char.IsControl(e.KeyChar);

			if (!b && !b1) 
			{
				e.Handled=true;
			}
		}
		/// <summary>
		/// Обработчик при закрытии
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormGoodsAndValute_Closed(object sender, System.EventArgs e)
		{
			//Разбираем количество дней
			if (rbDays.Checked)
			{
				// If the text box is blank, zero or fails to parse, daysCount keeps the value it had
				// when the form opened.
				string strDaysCount=txtDaysCount.Text.Trim();
				// "0" or "000" parses to zero and is refused with a warning, and the previous
				// daysCount is kept.
				if (strDaysCount!="" && strDaysCount!=null)
				{				
					try
					{
						int parsed=int.Parse(strDaysCount);
						if (parsed==0)
						{
							MessageBox.Show("Количества дней не может быть \"ноль\".","Предупреждение");
						}
						else
							daysCount=parsed;
					}
					catch (Exception )
					{
						MessageBox.Show("Ошибка при парсе количества дней");

					}
				}
			}
			else
			{
				// Writes the negative codes that the constructor's switch decodes on the next
				// opening, so the two lists of codes must stay the same.
				if (rbCurMonth.Checked)
					daysCount=-30;
				if (rbCurCvartal.Checked)
					daysCount=-90;
				if (rbCurYear.Checked)
					daysCount=-360;
				if (rbInfinity.Checked)
					daysCount=-888;//все записи
			}
			// The check boxes are converted to 1 or 0, the same encoding the constructor reads.
			if (chEnableTouchPad.Checked)
				enableTouchPad=1;
			else
				enableTouchPad=0;
			if (chEnableComments.Checked)
				enableComments=1;
			else
				enableComments=0;
			//как на устройстве: закрытие кнопкой ok в заголовке применяет изменения
			this.DialogResult=DialogResult.OK;
		}
		/// <summary>
		/// В зависимости от параметра "за последние дни" -- вкл/выкл возможность вводить количество дней
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbDays_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables the day count box only for the "last N days" option and puts in 30 if it is
			// empty. Selecting another period clears rbDays, which makes this handler disable the
			// box.
			if (rbDays.Checked)
			{
				txtDaysCount.Enabled=true;
				if (txtDaysCount.Text=="")
					txtDaysCount.Text="30";
			}
			else
				txtDaysCount.Enabled=false;
		}
		/// <summary>
		/// Обработчик измения состояния CheckBox'а "Пароль"
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void chbSecurity_CheckStateChanged(object sender, System.EventArgs e)
		{
			// The password can be typed only while the startup-password option is ticked. The text
			// is kept when the option is turned off, and Password still returns it.
			if (chbSecurity.Checked)
				txtPassword.ReadOnly=false;
			else
				txtPassword.ReadOnly=true;

		}
	}
}
