/*
 * Event data carrying an integer code for which connection was lost, meant to be compared with the
 * three static codes below.
 */
using System;

namespace LocalDiagnostics
{
	public class DisconnectedEventArgs : EventArgs
	{
		private int disconnectTypeArg;

		public static int DISCONNECTED_SERIAL = 1;
		public static int DISCONNECTED_IP = 2;
		public static int DISCONNECTED_MODEM = 3;

		/// <summary>
		/// Any integer is stored as given; it is not checked against the three codes.
		/// </summary>
		public DisconnectedEventArgs(int disconnectTypeArg)
		{
			this.disconnectTypeArg = disconnectTypeArg;
		}

		public int disconnectType
		{
			get { return this.disconnectTypeArg; }
		}
	}
}
