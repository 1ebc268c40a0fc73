// Stand-in for Infragistics.Win.UltraWinTabControl (and the UltraWinTabs enum it uses): a tab
// control over the WinForms TabControl whose tabs switch their pages. Only the members the code uses.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabs
{
	public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
}

namespace Infragistics.Win.UltraWinTabControl
{
	public enum UltraTabControlStyle { Default, Flat, Wizard, PropertyPage, Office2003, VisualStudio2005 }

	/// <summary>The page of one tab; shown while its tab is selected.</summary>
	public class UltraTabPageControl : TabPage
	{
	}

	/// <summary>Controls shown on every tab; here no control uses it, so it is kept off the tab strip.</summary>
	public class UltraTabSharedControlsPage : UltraTabPageControl
	{
	}

	public class UltraTab
	{
		private string m_text;

		public UltraTabPageControl TabPage { get; set; }

		/// <summary>The caption of the tab, shown on its page's header.</summary>
		public string Text
		{
			get { return m_text; }
			set
			{
				m_text = value;
				if (TabPage != null)
					TabPage.Text = value;
			}
		}
	}

	public class UltraTabsCollection : List<UltraTab>
	{
	}

	public class UltraTabControl : TabControl, ISupportInitialize
	{
		private UltraTabSharedControlsPage m_sharedControlsPage;
		private Infragistics.Win.UltraWinTabs.TabOrientation m_tabOrientation;

		public UltraTabsCollection Tabs { get; } = new UltraTabsCollection();
		public Appearance Appearance { get; set; }
		public Appearance TabHeaderAreaAppearance { get; set; }
		public UltraTabControlStyle Style { get; set; }
		public bool SupportThemes { get; set; }

		public UltraTabSharedControlsPage SharedControlsPage
		{
			get { return m_sharedControlsPage; }
			set
			{
				m_sharedControlsPage = value;
				TabPages.Remove(value);
			}
		}

		/// <summary>Bottom orientations put the tab strip under the pages.</summary>
		public Infragistics.Win.UltraWinTabs.TabOrientation TabOrientation
		{
			get { return m_tabOrientation; }
			set
			{
				m_tabOrientation = value;
				Alignment = value == Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft || value == Infragistics.Win.UltraWinTabs.TabOrientation.BottomRight ? TabAlignment.Bottom : TabAlignment.Top;
			}
		}

		public void BeginInit() { }
		public void EndInit() { }
	}
}
