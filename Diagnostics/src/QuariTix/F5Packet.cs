using System;

namespace QuariTix
{
	/// <summary>
	/// Summary description for F5Packet.
	/// </summary>
	public class F5Packet : DiagnosticPacket
	{
		public F5Packet(Byte[] packet):base(packet)
		{

		}
		
		public int bytesSent
		{
			// Big-endian in bytes 4 and 5, for example 0x01,0x02 gives 258.
			get{return (((int)thePacket[4])*256 + ((int)thePacket[5]));}
		}

	}
}
