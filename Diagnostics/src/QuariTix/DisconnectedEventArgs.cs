using System;

namespace QuariTix
{
	/// <summary>
	/// This class is used to pass the event argument when a "Disconnnected" Event is
	/// fired.  There are three types of Disconnect events.
	/// </summary>
	public class DisconnectedEventArgs : EventArgs
	{	
		/// <summary>
		/// These are static fields, not constants, so any code can reassign them.
		/// </summary>
		public static int DISCONNECTED_SERIAL = 1;
		public static int DISCONNECTED_IP = 2;
		public static int DISCONNECTED_MODEM = 3;

		private int disconnectTypeArg;

		public DisconnectedEventArgs(int disconnectTypeArg)
		{
			this.disconnectTypeArg = disconnectTypeArg;
		}
		
		public int disconnectType
		{
			get{return disconnectTypeArg;}
		}

	}
}
