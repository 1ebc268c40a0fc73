/*
 * Turns the bytes of an F0 packet into readings; each property decodes thePacket afresh on every
 * read, with no caching.
 */
using System;

namespace QuariTix
{
	/// <summary>
	/// Summary description for F0Packet.
	/// </summary>
	public class F0Packet : DiagnosticPacket
	{
		public F0Packet(Byte[] packet):base(packet)
		{

		}

		public double voltage
		{
			get{return thePacket[11] * .127;}
		}

		public int noise
		{
			get
			{
				// Low seven bits of byte 7, less 16: 0x95 gives 21 - 16 = 5; the top bit is read
				// by pollFlowControl.
				return ((int)(thePacket[7] & 0x7F) - 16);
			}
		}

		public double tempF
		{
			get
			{
				double tempVal;

				// Byte 10 over 255 passes through a ratio, a log10 and a quadratic root, giving
				// about 81.4 F for byte 128; bytes 0 to 3 make the root's argument negative and
				// give NaN, and byte 255 gives negative infinity.
				tempVal = (((double)thePacket[10] / 255.0));
				tempVal = (22.0 * tempVal / (1.0 - tempVal)) / 25.0 + 0.010;
				tempVal = (-0.0196 + Math.Sqrt((0.0196 * 0.0196) + 4.0 * (Math.Log(tempVal) / Math.Log(10)) * 0.000057)) / 2.0 / 0.000057;
				tempVal = ((25.0 - tempVal) * 1.8 + 32.0) ;
				
				return tempVal;
			}
		}

		public double tempC
		{
			get
			{
				double tempVal;

				tempVal = (((double)thePacket[10] / 255.0));
				tempVal = (22.0 * tempVal / (1.0 - tempVal)) / 25.0 + 0.010;
				tempVal = (-0.0196 + Math.Sqrt((0.0196 * 0.0196) + 4.0 * (Math.Log(tempVal) / Math.Log(10)) * 0.000057)) / 2.0 / 0.000057;
				tempVal = (25.0 - tempVal);
				
				return tempVal;
			}
		}

		public int bytesSent
		{
			get
			{
				// Byte 8 is the high byte, then bytes 5 and 6: 1, 2, 3 give 66051.
				return thePacket[8] * 65536 + thePacket[5] * 256 + thePacket[6];
			}
		}

		public int firmwareVersion
		{	
			get
			{
				return (int)thePacket[12];
			}
		}

		public int slot
		{
			get
			{
				return (int)thePacket[4];
			}
		}

		public bool pollFlowControl
		{
			get
			{
				return (((thePacket[7] & 0x80) == 0x80) ? true : false);
			}
		}
	}
}
