/*
 * Wraps one DiagnosticPacket as event data, readable but never replaced after construction.
 */
namespace QuariTix
{
	public class PacketEventArgs : System.EventArgs
	{
		private DiagnosticPacket thePacket;
		public PacketEventArgs(DiagnosticPacket packet)
		{thePacket = packet;}
		public DiagnosticPacket Packet
		{get{return thePacket;}}

	}

}
