/*
 * A WinForms user control that shows radios as large icons in a ListView. When the add slot is
 * enabled, a placeholder item sits at index 0 under a plus image, and clicking the plus opens an
 * inline panel for typing comma-separated radio IDs. The List property picks a RadioController
 * store by _listType, and FillList rebuilds the items from it. Each item stores its radio's hash
 * code in a hidden subitem, so a selection can be mapped back to a RadioAdvisor. Set ListType
 * before FillList, because List reads it on every access.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ConfigAdvisorUI.Controllers;
using ConfigAdvisorUI.Model;
using ConfigAdvisorUI.Properties;
using ConfigAdvisorUI.View.Actions;

namespace ConfigAdvisorUI.View
{
	public class RadiosControl : UserControl
	{
		public delegate void RadiosListUpdateDelegate();
		/// <summary>
		/// itemIsSelected is true only when a non-placeholder item is selected and List is
		/// non-null.
		/// </summary>
		public delegate void SelectionDelegate(bool itemIsSelected);
		public delegate void DefaultDelegate();

		public enum RadioImages { Radio, Check, Error, Exclamation };

		// Message to change the Spacing between icons in a ListView.
		private const int LVM_SETICONSPACING = 0x1035;

		/// <summary>
		/// Last non-placeholder item selected; deselecting does not clear it, and neither does
		/// deleting it.
		/// </summary>
		private ListViewItem _selectedItem;
		private RadioAdvisor _selectedRadio;
		private bool _showAddItem;
        private bool _showDeleteItem;
		private RadioListType _listType;
		private IList<RadioAdvisor> _list;

		private IContainer components;
		private ListView lvRadios;
		private ImageList imageListRadios;
		private PictureBox pbDeleteItem;
		private PictureBox pbPlusImage;
		private ToolTip toolTip1;
		private PictureBox pbBackgroundAddRadio;
		private TextBox txAdd;
		private Label lblAdd;
		private Button btnAdd;
		private Panel pAddManualRadioControls;
		private PictureBox pbArrow;

		/// <summary>
		/// Discovery reads StoreRemoteDiscovery and the four other named types read StoreRemote.
		/// Any other value returns _list unchanged, which keeps a collection given through
		/// ListInUse.
		/// </summary>
		private IList<RadioAdvisor> List
		{
			get
			{
				switch (_listType)
				{
					case RadioListType.Discovery:
						_list = RadioController.Instance.StoreRemoteDiscovery;
						break;
					case RadioListType.Reachability:
						_list = RadioController.Instance.StoreRemote;
						break;
					case RadioListType.IndividualTextMsg:
						_list = RadioController.Instance.StoreRemote;
						break;
					case RadioListType.GroupTextMsg:
						_list = RadioController.Instance.StoreRemote;
						break;
					case RadioListType.Location:
						_list = RadioController.Instance.StoreRemote;
						break;
					default:
						break;
				}

				return _list;
			}
		}

		/// <summary>
		/// Clears whichever collection _list last referenced; List must have been read or ListInUse
		/// set first, or _list is null.
		/// </summary>
		public void ClearRadioList()
		{
			_list.Clear();
		}

		public RadioAdvisor SelectedRadioAdvisor
		{
			get { return _selectedRadio; }
		}

		public ListViewItem SelectedItem
		{
			get { return _selectedItem; }
		}

		public bool ShowAddItem
		{
			get { return _showAddItem; }
			// Passing true makes AddFakeItem set this property again when it inserts the
			// placeholder. That nested call stops because index 0 is then already "FAKE".
			set
			{
				_showAddItem = value;
				pbPlusImage.Visible = value;

				if (value)
				{
					AddFakeItem();
				}
				else
				{
					if (lvRadios.Items.Count > 0 && lvRadios.Items[0].SubItems[1].Text.Equals("FAKE"))
					{
						lvRadios.Items.RemoveAt(0);
					}
					DisplayAddManualRadioControls(false);
				}
			}
		}

		// We calculate the position of arrow acording to left and/or right columns of ListView.
		public bool ArrowDisplayInLeftSide
		{
			// True when the selected index, taken modulo 8, is not 6 or 7; for example, index 14
			// gives 6 and so false.
			get { return ((SelectedItem != null) && CalculateTheRightPositionOfArrowImage(SelectedItem.Index) != 0); }
		}

		/// <summary>
		/// Only stored; it takes effect on the next List read, such as in FillList.
		/// </summary>
		public RadioListType ListType { set { _listType = value; } }

		public IList<RadioAdvisor> ListInUse { set { _list = value; } }

		public bool ShowDeleteItem
		{
			get { return _showDeleteItem; }
			set { _showDeleteItem = value; }
		}

        public bool DisplayDeleteButton
        {
            // Sets visibility directly, apart from ShowDeleteItem, which is applied on the next
            // selection.
            set { pbDeleteItem.Visible = value; }
        }

		// Create an event to be raised when the selected radio has changed.
		public event SelectionDelegate OnSelectionChanged;

		// Create an event to be raised when a radio is clicked .
		public event DefaultDelegate OnLvRadiosClick;

		// Sends the message to change the ListView spacing between the icons.
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
		public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

		public RadiosControl()
		{
			// Must run first, because the spacing call below needs lvRadios to exist.
			InitializeComponent();

			// To change the Spacing between icons in a ListView.
			ListViewItem_SetSpacing(lvRadios, 85, 85);
		}

		private void RadiosControl_Load(object sender, EventArgs e)
		{
			// Pins the plus image over the top-left icon cell where the placeholder sits; Resize
			// repeats this.
			pbPlusImage.Location = new Point(1, 2);
		}
	
		//To speed up the ListItems positioning, the left, and top padding
		//values are put into one long value in turn.
		public int MakeLong(short lowPart, short highPart)
		{
			// Left padding goes in the low 16 bits and top padding in the high 16 bits; 85 and 85
			// give 0x00550055.
			return ((int)(((ushort)(lowPart)) | (uint)((highPart) << 16)));
		}

		//This procedure will set the Spacing between Items: left, and top
		public void ListViewItem_SetSpacing(ListView listview, short leftPadding, short topPadding)
		{
			SendMessage(listview.Handle, LVM_SETICONSPACING, IntPtr.Zero, (IntPtr)MakeLong(leftPadding, topPadding));  
		}

		private void RadiosControl_Resize(object sender, EventArgs e)
		{
			pbPlusImage.Location = new Point(1, 2);
		}

		// To calculate the right position of arrow acording to left and/or right columns of ListView.
		private int CalculateTheRightPositionOfArrowImage(int indexOfSelectedItem)
		{
			// Subtracts 8 by recursion until the index is below 8, then returns 0 for 6 or 7 and 1
			// otherwise.
			int direction = -1;

			if (indexOfSelectedItem < 8)
			{
				if (indexOfSelectedItem > 5 && indexOfSelectedItem <= 7)
				{
					direction = 0;
				}
				else
				{
					direction = 1;
				}
			}
			else
			{
				indexOfSelectedItem -= 8;
				direction = CalculateTheRightPositionOfArrowImage(indexOfSelectedItem);
			}

			return direction;
		}

		private void lvRadios_Click(object sender, EventArgs e)
		{
			var listView = (ListView)sender;

			// Index 0 is the placeholder only while the add slot is shown.
			if (listView.SelectedIndices.Count > 0 && (listView.SelectedItems[0].Index != 0 || !_showAddItem))
			{
				// Fires only for real items; a click on the placeholder at index 0 is ignored
				// while the add slot is shown.
				if (OnLvRadiosClick != null)
					OnLvRadiosClick();
		   }
		}

		private void lvRadios_SelectedIndexChanged(object sender, EventArgs e)
		{
			var listView = (ListView)sender;

			bool selectedRadio = false;

			// With the add slot shown, index 0 is the placeholder, so only indices above 0 count
			// as radios.
			int indexToStop = (_showAddItem) ? 0 : -1;
			if (listView.SelectedIndices.Count > 0)
			{
				if (listView.SelectedIndices[0] > indexToStop)
				{
					var item = listView.Items[listView.SelectedIndices[0]];

					// Puts the delete icon 69 px right of the item's position, at the top right of
					// its 85 px cell.
					pbDeleteItem.Location = new Point(item.Position.X + 69, item.Position.Y + 1);

					_selectedItem = item;

					if (List != null)
					{
						foreach (RadioAdvisor radio in List)
						{
							// Matches the hidden subitem 1 against each radio's hash code; if
							// nothing matches, _selectedRadio keeps its previous value.
							if (radio.GetHashCode().ToString().Equals(item.SubItems[1].Text))
							{
								_selectedRadio = radio;
								break;
							}
						}

						pbDeleteItem.Visible = _showDeleteItem;
						// This line is added to fix a problem that the 'Delete Item' icon
						// was put under controls when refreshed.
						pbDeleteItem.BringToFront();
						selectedRadio = true;
					}
				}
				else //item Fake selected
				{
					pbDeleteItem.Visible = false;
				}
			}
			else //SelectedIndices == 0 means that don't have any radio
			{
				pbDeleteItem.Visible = false;
			}

			// Raised on every selection change, including deselection, which passes false.
			if (OnSelectionChanged != null)
			{
				OnSelectionChanged(selectedRadio);
			}
		}

		private void lvRadios_Enter(object sender, EventArgs e)
		{
			DisplayAddManualRadioControls(false);
		}

		private void AddFakeItem()
		{
			var itemToAdd = new ListViewItem("");

			// Subitem 1 "FAKE" is how ShowAddItem and AddFakeItem recognise the placeholder; its
			// empty text makes it sort first under ascending sorting.
			itemToAdd.SubItems.Add("FAKE");
			if (lvRadios.Items.Count == 0)
			{
				lvRadios.Items.Add(itemToAdd);
				ShowAddItem = true;
			}
			else
			{
				if (lvRadios.Items.Count > 0 && !lvRadios.Items[0].SubItems[1].Text.Equals("FAKE"))
				{
					lvRadios.Items.Insert(0, itemToAdd);
					ShowAddItem = true;
				}
			}
		}
		// The goal is to remove the selection of the selected item.
		public void DeselectItem()
		{
			foreach (ListViewItem item in lvRadios.Items)
				item.Selected = false;
		}

		// Removes all items from the ListView.
		public void Clear()
		{
			// Removes only the view's items, including the placeholder; the backing store is
			// untouched.
			lvRadios.Items.Clear();
		}

		/// <summary>
		/// Rebuilds the view: placeholder first if enabled, then one item per radio. Each item gets
		/// an image index from the controller, the hash code in subitem 1, and an IP in subitem 2
		/// (LocalIPAddress, or CaiIPAddress when that is null). The text is the radio ID.
		/// </summary>
		public void FillList()
		{
			lvRadios.Items.Clear();
			DisplayAddManualRadioControls(false);

			if (_showAddItem) AddFakeItem();

			ListViewItem itemToAdd;
			for (int i = 0; i < List.Count; i++)
			{
                RadioAdvisor radio = List[i];
				itemToAdd = new ListViewItem();

				itemToAdd.ImageIndex = RadioController.Instance.GetRadioStatusImageIndex(radio, _listType);
				
				itemToAdd.SubItems.Add(radio.GetHashCode().ToString()); //Hidden column that identifies the item in list

				var radioIp = (radio.Radio.LocalIPAddress == null) ? radio.Radio.CaiIPAddress.ToString() : radio.Radio.LocalIPAddress.ToString();
				itemToAdd.SubItems.Add(radioIp);

				itemToAdd.ForeColor = Color.Black;
				itemToAdd.Text = radio.Radio.ID.ToString();

				lvRadios.Items.Add(itemToAdd);
			}
		}

		private void pbDeleteItem_Click(object sender, EventArgs e)
		{
			if (_selectedItem != null && _showDeleteItem)
			{
				// The view item goes first, then the controller removes the radio by the item
				// text, which is the radio ID.
				lvRadios.Items.Remove(_selectedItem);
				RadioController.Instance.RemoveRadioFromList(_selectedItem.Text);
				pbDeleteItem.Visible = false;
			}
			else
				MessageBox.Show("None item selected to be removed.");
		}

		private void pbDeleteItem_MouseHover(object sender, EventArgs e)
		{
			pbDeleteItem.Image = Resources.off_over;
		}

		private void pbDeleteItem_MouseLeave(object sender, EventArgs e)
		{
			pbDeleteItem.Image = Resources.off_up;
		}

		private void pbPlusImage_Click(object sender, EventArgs e)
		{
			// Deselecting raises SelectedIndexChanged, which hides the delete icon before the
			// panel opens.
			foreach (ListViewItem item in lvRadios.Items)
				item.Selected = false;

			DisplayAddManualRadioControls(true);
		}

		/// <summary>
		/// The background, arrow and panel are brought to the front in that order, so the panel
		/// ends on top. The text box gets focus even when hiding.
		/// </summary>
		private void DisplayAddManualRadioControls(bool show)
		{
			pbBackgroundAddRadio.Visible = show;
			pbBackgroundAddRadio.BringToFront();
			pbArrow.Visible = show;
			pbArrow.BringToFront();
			pAddManualRadioControls.Visible = show;
			pAddManualRadioControls.BringToFront();
			txAdd.Focus();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// "10,12" yields "10" and "12"; a trailing comma yields an empty last entry passed to
			// AddRadio.
			string[] radiosIDs = txAdd.Text.Trim().Split(',');

			try
			{
				RadioController.Instance.AddRadio(radiosIDs);
				DisplayAddManualRadioControls(false);
				txAdd.Clear();
				FillList();
			}
			catch (Exception exception)
			{
				// On failure the panel stays open and the typed text is kept.
				MessageBox.Show(exception.Message);
			}
		}

		private void txAdd_TextChanged(object sender, EventArgs e)
		{
			// validation of only numbers and comma
			txAdd.Text = this.ValidateRadiosIDs(txAdd.Text);
		}

		private void txAdd_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter acts as the ADD button, but only while it is enabled.
			if (e.KeyCode == Keys.Enter && btnAdd.Enabled)
			{
				this.btnAdd_Click(sender, null);
			}
		}

		private string ValidateRadiosIDs(string str)
		{
			// Accepts only digits and commas, including the empty string; whitespace-only text is
			// returned unchanged.
			const string RADIO_IDS_PATTERN = @"^(\d|,)*\d*$";

			if (!String.IsNullOrEmpty(str.Trim()) && !Regex.IsMatch(str, RADIO_IDS_PATTERN))
			{
				// Removing last character, because it isn't valid.
				str = str.Substring(0, str.Length - 1);
			}

			return str;
		}

		private void btnAdd_EnabledChanged(object sender, EventArgs e)
		{
			CommonControlActions.SetButtonColor(this.btnAdd);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls and seeds the list with a placeholder using image index 1.
		/// MultiSelect is off, so SelectedIndices[0] is the only selection. Controls added earlier
		/// sit higher in z-order, so lvRadios lies beneath the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "FAKE"}, 1);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadiosControl));
			this.lvRadios = new System.Windows.Forms.ListView();
			this.imageListRadios = new System.Windows.Forms.ImageList(this.components);
			this.pbDeleteItem = new System.Windows.Forms.PictureBox();
			this.pbPlusImage = new System.Windows.Forms.PictureBox();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.txAdd = new System.Windows.Forms.TextBox();
			this.pbBackgroundAddRadio = new System.Windows.Forms.PictureBox();
			this.lblAdd = new System.Windows.Forms.Label();
			this.btnAdd = new System.Windows.Forms.Button();
			this.pAddManualRadioControls = new System.Windows.Forms.Panel();
			this.pbArrow = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pbDeleteItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPlusImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbBackgroundAddRadio)).BeginInit();
			this.pAddManualRadioControls.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbArrow)).BeginInit();
			this.SuspendLayout();
			// 
			// lvRadios
			// 
			this.lvRadios.Activation = System.Windows.Forms.ItemActivation.OneClick;
			this.lvRadios.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.lvRadios.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lvRadios.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lvRadios.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvRadios.Font = new System.Drawing.Font("Arial", 12F);
			this.lvRadios.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.lvRadios.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lvRadios.HideSelection = false;
			this.lvRadios.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
			this.lvRadios.LabelWrap = false;
			this.lvRadios.LargeImageList = this.imageListRadios;
			this.lvRadios.Location = new System.Drawing.Point(0, 0);
			this.lvRadios.Margin = new System.Windows.Forms.Padding(0);
			this.lvRadios.MultiSelect = false;
			this.lvRadios.Name = "lvRadios";
			this.lvRadios.ShowGroups = false;
			this.lvRadios.Size = new System.Drawing.Size(496, 341);
			this.lvRadios.Sorting = System.Windows.Forms.SortOrder.Ascending;
			this.lvRadios.TabIndex = 10;
			this.lvRadios.UseCompatibleStateImageBehavior = false;
			this.lvRadios.SelectedIndexChanged += new System.EventHandler(this.lvRadios_SelectedIndexChanged);
			this.lvRadios.Click += new System.EventHandler(this.lvRadios_Click);
			this.lvRadios.Enter += new System.EventHandler(this.lvRadios_Enter);
			// 
			// imageListRadios
			// 
			this.imageListRadios.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListRadios.ImageStream")));
			this.imageListRadios.TransparentColor = System.Drawing.Color.Maroon;
			this.imageListRadios.Images.SetKeyName(0, "radio.png");
			this.imageListRadios.Images.SetKeyName(1, "send_message.png");
			this.imageListRadios.Images.SetKeyName(2, "error_sendmessage_radio.png");
			this.imageListRadios.Images.SetKeyName(3, "no_data.png");
			// 
			// pbDeleteItem
			// 
			this.pbDeleteItem.Image = global::ConfigAdvisorUI.Properties.Resources.off_up;
			this.pbDeleteItem.Location = new System.Drawing.Point(455, 305);
			this.pbDeleteItem.Margin = new System.Windows.Forms.Padding(0);
			this.pbDeleteItem.Name = "pbDeleteItem";
			this.pbDeleteItem.Size = new System.Drawing.Size(18, 18);
			this.pbDeleteItem.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbDeleteItem.TabIndex = 12;
			this.pbDeleteItem.TabStop = false;
			this.pbDeleteItem.Visible = false;
			this.pbDeleteItem.Click += new System.EventHandler(this.pbDeleteItem_Click);
			this.pbDeleteItem.MouseLeave += new System.EventHandler(this.pbDeleteItem_MouseLeave);
			this.pbDeleteItem.MouseHover += new System.EventHandler(this.pbDeleteItem_MouseHover);
			// 
			// pbPlusImage
			// 
			this.pbPlusImage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pbPlusImage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.pbPlusImage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pbPlusImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbPlusImage.Image = global::ConfigAdvisorUI.Properties.Resources.add_radio;
			this.pbPlusImage.Location = new System.Drawing.Point(1, 2);
			this.pbPlusImage.Margin = new System.Windows.Forms.Padding(0);
			this.pbPlusImage.Name = "pbPlusImage";
			this.pbPlusImage.Size = new System.Drawing.Size(87, 61);
			this.pbPlusImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbPlusImage.TabIndex = 13;
			this.pbPlusImage.TabStop = false;
			this.toolTip1.SetToolTip(this.pbPlusImage, "Click here to add new radios.");
			this.pbPlusImage.Click += new System.EventHandler(this.pbPlusImage_Click);
			// 
			// txAdd
			// 
			this.txAdd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.txAdd.Location = new System.Drawing.Point(8, 23);
			this.txAdd.Name = "txAdd";
			this.txAdd.Size = new System.Drawing.Size(140, 21);
			this.txAdd.TabIndex = 0;
			this.toolTip1.SetToolTip(this.txAdd, "You can add more than one radio using comma. Ex.: 10, 12, 15");
			this.txAdd.TextChanged += new System.EventHandler(this.txAdd_TextChanged);
			this.txAdd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txAdd_KeyDown);
			// 
			// pbBackgroundAddRadio
			// 
			this.pbBackgroundAddRadio.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.pbBackgroundAddRadio.Image = global::ConfigAdvisorUI.Properties.Resources.popup_small;
			this.pbBackgroundAddRadio.Location = new System.Drawing.Point(70, 0);
			this.pbBackgroundAddRadio.Margin = new System.Windows.Forms.Padding(0);
			this.pbBackgroundAddRadio.Name = "pbBackgroundAddRadio";
			this.pbBackgroundAddRadio.Size = new System.Drawing.Size(160, 94);
			this.pbBackgroundAddRadio.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbBackgroundAddRadio.TabIndex = 16;
			this.pbBackgroundAddRadio.TabStop = false;
			this.pbBackgroundAddRadio.Visible = false;
			// 
			// lblAdd
			// 
			this.lblAdd.AutoSize = true;
			this.lblAdd.Font = new System.Drawing.Font("Arial", 9F);
			this.lblAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
			this.lblAdd.Location = new System.Drawing.Point(8, 4);
			this.lblAdd.Name = "lblAdd";
			this.lblAdd.Size = new System.Drawing.Size(82, 15);
			this.lblAdd.TabIndex = 1;
			this.lblAdd.Text = "Add Radio(s):";
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(107)))), ((int)(((byte)(140)))));
			this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnAdd.ForeColor = System.Drawing.Color.White;
			this.btnAdd.Location = new System.Drawing.Point(8, 48);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(140, 35);
			this.btnAdd.TabIndex = 2;
			this.btnAdd.Text = "ADD";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.EnabledChanged += new System.EventHandler(this.btnAdd_EnabledChanged);
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// pAddManualRadioControls
			// 
			this.pAddManualRadioControls.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.pAddManualRadioControls.Controls.Add(this.btnAdd);
			this.pAddManualRadioControls.Controls.Add(this.lblAdd);
			this.pAddManualRadioControls.Controls.Add(this.txAdd);
			this.pAddManualRadioControls.Location = new System.Drawing.Point(71, 2);
			this.pAddManualRadioControls.Name = "pAddManualRadioControls";
			this.pAddManualRadioControls.Size = new System.Drawing.Size(155, 89);
			this.pAddManualRadioControls.TabIndex = 15;
			this.pAddManualRadioControls.Visible = false;
			// 
			// pbArrow
			// 
			this.pbArrow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
			this.pbArrow.Image = ((System.Drawing.Image)(resources.GetObject("pbArrow.Image")));
			this.pbArrow.Location = new System.Drawing.Point(58, 6);
			this.pbArrow.Margin = new System.Windows.Forms.Padding(0);
			this.pbArrow.Name = "pbArrow";
			this.pbArrow.Size = new System.Drawing.Size(16, 23);
			this.pbArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbArrow.TabIndex = 3;
			this.pbArrow.TabStop = false;
			this.pbArrow.Visible = false;
			// 
			// RadiosControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
			this.Controls.Add(this.pbArrow);
			this.Controls.Add(this.pAddManualRadioControls);
			this.Controls.Add(this.pbBackgroundAddRadio);
			this.Controls.Add(this.pbPlusImage);
			this.Controls.Add(this.pbDeleteItem);
			this.Controls.Add(this.lvRadios);
			this.Name = "RadiosControl";
			this.Size = new System.Drawing.Size(496, 341);
			this.Load += new System.EventHandler(this.RadiosControl_Load);
			this.Resize += new System.EventHandler(this.RadiosControl_Resize);
			((System.ComponentModel.ISupportInitialize)(this.pbDeleteItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPlusImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbBackgroundAddRadio)).EndInit();
			this.pAddManualRadioControls.ResumeLayout(false);
			this.pAddManualRadioControls.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbArrow)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
