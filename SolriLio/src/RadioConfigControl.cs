/*
 * Base user control for a radio's configuration screen, implementing IRadio through virtual
 * operations that subclasses override. Here every operation does nothing and returns 0, and
 * GetUserConfig returns null. Type and Dirty are plain stored values that callers or subclasses
 * set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;
using SerialNET;

namespace SolriLio
{
	public class RadioConfigControl : UserControl, IRadio
	{
		/// <summary>
		/// Each member has an explicit number spaced by ten, with UNKNOWN at 99, so casts to and
		/// from int give those numbers and not declaration positions.
		/// </summary>
		public enum RadioType
		{ 
			FGR09 = 10, 
			I24 = 20,
			DIO = 30,
			HT900 = 40,
			HT24 = 50,
			UNKNOWN = 99
		}

		protected RadioType _radioType;
		/// <summary>
		/// Starts false and this class never changes it itself; it changes only through the Dirty
		/// setter or in subclasses.
		/// </summary>
		protected bool _dirty = false;
		private System.ComponentModel.Container components = null;

		public RadioConfigControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// RadioConfigControl
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Name = "RadioConfigControl";
			this.Size = new System.Drawing.Size(784, 560);

		}
		#endregion

		public virtual int ReadConfigFromRadio(SerialNET.Port port)
		{
			return 0;
		}

		public virtual int WriteConfigToRadio(SerialNET.Port port)
		{
			return 0;
		}

		public virtual int ResetToDefaults()
		{
			return 0;
		}

		public virtual int GenerateDocumentation()
		{
			return 0;
		}
		public virtual int ApplyTemplate(System.Xml.XmlDocument doc)
		{
			return 0;
		}
		public virtual int ApplyUserConfig(System.Xml.XmlDocument doc)
		{
			return 0;
		}
		public virtual XmlDocument GetUserConfig()
		{
			return null;
		}
		public RadioType Type
		{
			get{ return _radioType;}
			set{ _radioType = value;}
		}
		public bool Dirty
		{
			get{ return _dirty;}
			set{ _dirty = value;}
		}
	}
}
