// Stand-in for Infragistics.Win.UltraWinListBar: a list bar showing its groups' items as buttons
// (image above text) and raising ItemSelected. Only the members the code uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinListBar
{
	public delegate void ItemEventHandler(object sender, ItemEventArgs e);

	public class ItemEventArgs : EventArgs
	{
		public ItemEventArgs(Item item)
		{
			Item = item;
		}

		public Item Item { get; private set; }
	}

	public class Item
	{
		public Item(string text)
		{
			Text = text;
		}

		public string Text { get; set; }
		public object Tag { get; set; }
		public Appearance Appearance { get; } = new Appearance();
	}

	public class ItemsCollection : List<Item>
	{
		internal event EventHandler Changed;

		/// <summary>
		/// The key is dropped in this stub, so an item cannot be found by it, unlike Infragistics,
		/// where the key names the item in its collection.
		/// </summary>
		public Item Add(string key, string text)
		{
			Item item = new Item(text);
			Add(item);
			if (Changed != null)
				Changed(this, EventArgs.Empty);
			return item;
		}
	}

	public class Group
	{
		public Group(bool createDefaults) { }

		public string Key { get; set; }
		public string Text { get; set; }
		public Appearance HeaderAppearance { get; set; }
		public ItemsCollection Items { get; } = new ItemsCollection();
	}

	public class GroupsCollection : List<Group>
	{
		internal event EventHandler Changed;

		public Group this[string key]
		{
			get { return Find(g => g.Key == key); }
		}

		public new void Add(Group group)
		{
			base.Add(group);
			group.Items.Changed += (s, e) => Changed(this, e);
		}
	}

	public class UltraListBar : Panel
	{
		private readonly ToolTip m_toolTip = new ToolTip();

		public event ItemEventHandler ItemSelected;

		public UltraListBar()
		{
			AutoScroll = true;
			Groups.Changed += (s, e) => BeginRebuild();
		}

		public GroupsCollection Groups { get; } = new GroupsCollection();
		public Appearance Appearance { get; set; }
		public UIElementBorderStyle BorderStyle { get; set; }
		public bool FlatMode { get; set; }
		public bool GroupHeadersVisible { get; set; }
		public bool SupportThemes { get; set; }

		private void BeginRebuild()
		{
			if (IsHandleCreated)
				BeginInvoke(new MethodInvoker(Rebuild));
			else
				Rebuild();
		}

		// One button per item, in order from the top; the item's text and image are read when it is
		// shown, since callers set them after adding the item.
		private void Rebuild()
		{
			Controls.Clear();
			if (Appearance != null && !Appearance.BackColor.IsEmpty)
				BackColor = Appearance.BackColor;
			// Items of every group go into one column, and group captions and GroupHeadersVisible
			// are ignored, unlike Infragistics, which shows group headers and one group's items at
			// a time.
			foreach (Group group in Groups)
				foreach (Item item in group.Items)
				{
					Item current = item;
					Button button = new Button();
					button.FlatStyle = FlatStyle.Flat;
					button.FlatAppearance.BorderSize = 0;
					button.Height = 72;
					button.Dock = DockStyle.Top;
					button.TextImageRelation = TextImageRelation.ImageAboveText;
					button.Click += (s, e) => { if (ItemSelected != null) ItemSelected(this, new ItemEventArgs(current)); };
					button.HandleCreated += (s, e) =>
					{
						button.Text = current.Text;
						Image image = current.Appearance.Image as Image;
						if (image != null)
							button.Image = new Bitmap(image, 32, 32);
					};
					Controls.Add(button);
					button.BringToFront();
				}
		}
	}
}
