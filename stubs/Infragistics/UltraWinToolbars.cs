// Stand-in for Infragistics.Win.UltraWinToolbars: a toolbars manager that builds WinForms menu and
// tool strips from its tools and raises ToolClick with the tool's key. Only the members the code uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	public enum DockedPosition { Top, Bottom, Left, Right }
	public enum ToolbarStyle { Office2000, OfficeXP }
	public enum RuntimeCustomizationOptions { None }
	public enum DropDownArrowStyle { Standard }
	public enum ToolDisplayStyle { ImageAndText, TextOnlyAlways }

	public delegate void ToolClickEventHandler(object sender, ToolClickEventArgs e);

	public class ToolClickEventArgs : EventArgs
	{
		public ToolClickEventArgs(ToolBase tool)
		{
			Tool = tool;
		}

		public ToolBase Tool { get; private set; }
	}

	public class AppearancesHolder
	{
		public Appearance Appearance { get; set; }
	}

	/// <summary>Properties shared by every instance of a tool with the same key.</summary>
	public class SharedProps
	{
		private string m_caption;
		private bool m_enabled = true;
		private ToolDisplayStyle m_displayStyle;

		internal event EventHandler Changed;

		public AppearancesHolder AppearancesSmall { get; } = new AppearancesHolder();
		public int MergeOrder { get; set; }
		public string Caption { get { return m_caption; } set { m_caption = value; OnChanged(); } }
		public bool Enabled { get { return m_enabled; } set { m_enabled = value; OnChanged(); } }
		public ToolDisplayStyle DisplayStyle { get { return m_displayStyle; } set { m_displayStyle = value; OnChanged(); } }

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}

	public class InstanceProps
	{
		public bool IsFirstInGroup { get; set; }
	}

	public class ToolsCollection : List<ToolBase>
	{
		public ToolBase this[string key]
		{
			get { return Find(t => t.Key == key); }
		}
	}

	public abstract class ToolBase
	{
		protected ToolBase(string key)
		{
			Key = key;
		}

		public string Key { get; private set; }
		public SharedProps SharedProps { get; internal set; } = new SharedProps();
		/// <summary>The designer code sets the shared properties through this name.</summary>
		public SharedProps SharedPropsInternal { get { return SharedProps; } }
		public InstanceProps InstanceProps { get; } = new InstanceProps();
	}

	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key) { }
	}

	public class StateButtonTool : ButtonTool
	{
		internal bool[] m_checked = new bool[1];

		public StateButtonTool(string key) : base(key) { }
		/// <summary>
		/// The optionSetKey is ignored here: in Infragistics, state buttons in one option set
		/// uncheck each other, but in this stub each one toggles on its own.
		/// </summary>
		public StateButtonTool(string key, string optionSetKey) : base(key) { }

		public bool Checked
		{
			get { return m_checked[0]; }
			set { m_checked[0] = value; SharedProps.OnChanged(); }
		}
	}

	public class PopupMenuTool : ToolBase
	{
		public PopupMenuTool(string key) : base(key) { }

		public ToolsCollection Tools { get; } = new ToolsCollection();
		public DropDownArrowStyle DropDownArrowStyle { get; set; }
	}

	public class ToolbarSettings
	{
		public Appearance Appearance { get; set; }
	}

	public class UltraToolbar
	{
		public UltraToolbar(string key) { }

		public string Text { get; set; }
		/// <summary>
		/// Only DockedRow is read, to order the strips; DockedColumn and the floating location and
		/// size change nothing in this stub.
		/// </summary>
		public int DockedColumn { get; set; }
		public int DockedRow { get; set; }
		public bool IsMainMenuBar { get; set; }
		public Point FloatingLocation { get; set; }
		public Size FloatingSize { get; set; }
		public ToolbarSettings Settings { get; } = new ToolbarSettings();
		public ToolsCollection Tools { get; } = new ToolsCollection();
	}

	public class UltraToolbarsCollection : List<UltraToolbar>
	{
	}

	public class MenuSettings
	{
		public Appearance Appearance { get; set; }
		public DefaultableBoolean IsSideStripVisible { get; set; }
	}

	/// <summary>
	/// Builds a menu strip (the main menu bar) and tool strips for its toolbars when initialisation
	/// ends, into the top dock area or else the containing form.
	/// </summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly List<UltraToolbarsDockArea> m_dockAreas = new List<UltraToolbarsDockArea>();
		private readonly List<ToolStrip> m_strips = new List<ToolStrip>();

		public event ToolClickEventHandler ToolClick;

		public UltraToolbarsManager(IContainer container)
		{
			container.Add(this);
		}

		public ToolsCollection Tools { get; } = new ToolsCollection();
		public UltraToolbarsCollection Toolbars { get; } = new UltraToolbarsCollection();
		public MenuSettings MenuSettings { get; } = new MenuSettings();
		/// <summary>
		/// Of these settings, only ImageSizeSmall and DockWithinContainer are read; the rest are
		/// stored and change nothing, unlike Infragistics, where they set the look and behaviour of
		/// the toolbars.
		/// </summary>
		public Appearance Appearance { get; set; }
		public Appearance DockAreaAppearance { get; set; }
		public ContainerControl DockWithinContainer { get; set; }
		public Size ImageSizeSmall { get; set; }
		public bool AlwaysShowFullMenus { get; set; }
		public int DesignerFlags { get; set; }
		public bool LockToolbars { get; set; }
		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }
		public int ShowFullMenusDelay { get; set; }
		public bool ShowQuickCustomizeButton { get; set; }
		public ToolbarStyle Style { get; set; }
		public bool SupportThemes { get; set; }

		internal void AddDockArea(UltraToolbarsDockArea area)
		{
			m_dockAreas.Add(area);
		}

		public void BeginInit() { }

		/// <summary>
		/// The strips are built only here, so tools or toolbars added afterwards appear only when
		/// EndInit runs again, unlike Infragistics, which shows such changes at once.
		/// </summary>
		public void EndInit()
		{
			foreach (ToolStrip strip in m_strips)
				strip.Dispose();
			m_strips.Clear();
			// Every instance shares the properties of the manager's tool with the same key.
			foreach (ToolBase root in Tools)
				Share(root);

			// All toolbars go into the top dock area, or else straight into the container, so dock
			// areas at the other edges stay empty.
			Control host = m_dockAreas.Find(a => a.DockedPosition == DockedPosition.Top);
			if (host == null)
				host = DockWithinContainer;
			if (host == null)
				return;
			List<UltraToolbar> toolbars = new List<UltraToolbar>(Toolbars);
			toolbars.Sort((a, b) => a.DockedRow.CompareTo(b.DockedRow));
			// Controls docked to the top stack upwards, so the last row is added first.
			for (int i = toolbars.Count - 1; i >= 0; i--)
			{
				ToolStrip strip = toolbars[i].IsMainMenuBar ? new MenuStrip() : new ToolStrip();
				strip.Dock = DockStyle.Top;
				strip.GripStyle = ToolStripGripStyle.Hidden;
				strip.ImageScalingSize = ImageSizeSmall.IsEmpty ? new Size(16, 16) : ImageSizeSmall;
				foreach (ToolBase tool in toolbars[i].Tools)
					strip.Items.Add(BuildItem(tool, toolbars[i].IsMainMenuBar));
				m_strips.Add(strip);
				host.Controls.Add(strip);
			}
			if (host is UltraToolbarsDockArea)
			{
				host.Height = 0;
				foreach (ToolStrip strip in m_strips)
					host.Height += strip.PreferredSize.Height;
			}
		}

		private void Share(ToolBase root)
		{
			foreach (ToolsCollection list in AllToolLists())
				foreach (ToolBase instance in list)
					if (instance != root && instance.Key == root.Key)
					{
						instance.SharedProps = root.SharedProps;
						if (instance is StateButtonTool && root is StateButtonTool)
							((StateButtonTool)instance).m_checked = ((StateButtonTool)root).m_checked;
					}
		}

		private IEnumerable<ToolsCollection> AllToolLists()
		{
			foreach (UltraToolbar toolbar in Toolbars)
				yield return toolbar.Tools;
			foreach (ToolBase tool in Tools)
				if (tool is PopupMenuTool)
					yield return ((PopupMenuTool)tool).Tools;
		}

		private ToolStripItem BuildItem(ToolBase instance, bool inMenu)
		{
			ToolBase root = Tools[instance.Key] ?? instance;
			SharedProps props = root.SharedProps;
			ToolStripItem item;
			if (root is PopupMenuTool)
			{
				ToolStripDropDownItem menu = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
				foreach (ToolBase child in ((PopupMenuTool)root).Tools)
				{
					if (child.InstanceProps.IsFirstInGroup && menu.DropDownItems.Count > 0)
						menu.DropDownItems.Add(new ToolStripSeparator());
					menu.DropDownItems.Add(BuildItem(child, true));
				}
				item = menu;
			}
			else
			{
				item = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
				item.Click += delegate
				{
					StateButtonTool state = root as StateButtonTool;
					if (state != null)
						state.Checked = !state.Checked;
					if (ToolClick != null)
						ToolClick(this, new ToolClickEventArgs(root));
				};
			}
			item.Name = instance.Key;
			EventHandler update = delegate
			{
				item.Text = props.Caption;
				item.Enabled = props.Enabled;
				item.Image = ImageOf(props);
				item.DisplayStyle = props.DisplayStyle == ToolDisplayStyle.TextOnlyAlways || item.Image == null
					? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
				if (root is StateButtonTool)
				{
					bool isChecked = ((StateButtonTool)root).Checked;
					if (item is ToolStripButton) ((ToolStripButton)item).Checked = isChecked;
					if (item is ToolStripMenuItem) ((ToolStripMenuItem)item).Checked = isChecked;
				}
			};
			props.Changed += update;
			update(null, EventArgs.Empty);
			return item;
		}

		private Image ImageOf(SharedProps props)
		{
			// An image given as an index into an image list gives null here, so the tool shows its
			// text only; Infragistics looks such an index up in the manager's image list.
			Appearance appearance = props.AppearancesSmall.Appearance;
			return appearance != null ? appearance.Image as Image : null;
		}
	}

	/// <summary>The strip along one edge of the form that holds the manager's toolbars.</summary>
	public class UltraToolbarsDockArea : Panel
	{
		private DockedPosition m_position;
		private UltraToolbarsManager m_manager;

		public DockedPosition DockedPosition
		{
			get { return m_position; }
			set
			{
				m_position = value;
				Dock = value == DockedPosition.Top ? DockStyle.Top : value == DockedPosition.Bottom ? DockStyle.Bottom
					: value == DockedPosition.Left ? DockStyle.Left : DockStyle.Right;
			}
		}

		public UltraToolbarsManager ToolbarsManager
		{
			get { return m_manager; }
			set
			{
				m_manager = value;
				if (value != null)
					value.AddDockArea(this);
			}
		}
	}
}
