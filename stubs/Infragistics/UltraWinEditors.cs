// Stand-in for Infragistics.Win.UltraWinEditors (option set, check editor) and its ValueListItem:
// thin subclasses of WinForms controls with only the members the code uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	public class ValueListItem
	{
		public object DataValue { get; set; }
		public string DisplayText { get; set; }
	}
}

namespace Infragistics.Win.UltraWinEditors
{
	public class UltraCheckEditor : CheckBox
	{
	}

	/// <summary>
	/// A column of radio buttons, one per item, made when initialisation ends. ValueChanged is
	/// raised whenever the checked item changes, by the user or by setting CheckedIndex.
	/// </summary>
	public class UltraOptionSet : Panel, ISupportInitialize
	{
		private readonly List<RadioButton> m_buttons = new List<RadioButton>();
		private int m_checkedIndex = -1;

		public event EventHandler ValueChanged;

		public UltraOptionSet()
		{
			BackColor = Color.Transparent;
		}

		public List<ValueListItem> Items { get; } = new List<ValueListItem>();
		public Appearance ItemAppearance { get; set; }
		public int ItemSpacingVertical { get; set; }
		public new UIElementBorderStyle BorderStyle { get; set; }

		public int CheckedIndex
		{
			get { return m_checkedIndex; }
			set
			{
				// The buttons are set even when the index is unchanged: Mono flips a clicked
				// button's Checked although AutoCheck is off.
				for (int i = 0; i < m_buttons.Count; i++)
					m_buttons[i].Checked = i == value;
				if (value == m_checkedIndex)
					return;
				m_checkedIndex = value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		public void BeginInit() { }

		public void EndInit()
		{
			Controls.Clear();
			m_buttons.Clear();
			for (int i = 0; i < Items.Count; i++)
			{
				int index = i;
				RadioButton button = new RadioButton();
				button.Text = Items[i].DisplayText;
				button.AutoCheck = false;
				button.Bounds = new Rectangle(0, ItemSpacingVertical / 2 + i * (16 + ItemSpacingVertical), Width, 16);
				button.Click += delegate { CheckedIndex = index; };
				m_buttons.Add(button);
				Controls.Add(button);
			}
		}
	}
}
