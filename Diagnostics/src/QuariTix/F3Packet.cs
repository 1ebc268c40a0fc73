/*
 * Like F2Packet: the address joins bytes 4 and 5 high first, the value is byte 6, and
 * EepromChanger.f3Handler compares both.
 */
using System;

namespace QuariTix
{
	/// <summary>
	/// Summary description for F3Packet.
	/// </summary>
	public class F3Packet : DiagnosticPacket
	{
		public F3Packet(Byte[] packet):base(packet)
		{

		}

		public int eepromAddress
		{
			get{return (((int)thePacket[4]) << 8) + ((int)thePacket[5]);}
		}

		public int eepromValue
		{
			get{return ((int)thePacket[6]);}
		}
	}
}
