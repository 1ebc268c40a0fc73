/*
 * Decodes an F8 packet at fixed offsets: a 24-bit address in bytes 4 to 6, link and status
 * readings, temperature, a repeater table whose length is byte 7, and the EEPROM address and value
 * that EepromChanger.f8Handler matches against what it wrote.
 */
using System;

namespace QuariTix
{
	/// <summary>
	/// Summary description for F8Packet.
	/// </summary>
	public class F8Packet : DiagnosticPacket
	{
		public F8Packet(Byte[] packet):base(packet)
		{

		}

		// Added to allow for polymorphism - overrides methods in the base class.
		public override int address
		{
			// Bytes 4, 5, 6 high first: 0x25, 0x7A, 0x10 give 2456080.
			get{return (((int)thePacket[4])*65536 + ((int)thePacket[5])*256 + ((int)thePacket[6]));}
		}

		public override string addressString
		{
			get{ return ((((int)thePacket[4])*65536 + ((int)thePacket[5])*256 + ((int)thePacket[6])).ToString());}
		}

		public override bool isValidAddress
		{
			get
			{
				// Diagnostics can poll the Valid HLGW/EZLGW Ranges
				int tempID = (((int)thePacket[4])*65536 + ((int)thePacket[5])*256 + ((int)thePacket[6]));

				// Both ranges exclude their ends, so 2400000 returns false while 2456080 returns
				// true.
				if((2400000 < tempID && tempID < 2600000) ||
					(9110000 < tempID && tempID < 9990000))
				{
					return true;
				}
				else
					return false;
			}
		}

		public int noiseIn
		{
			get{return (((int)thePacket[10]) - 16);}
		}

		public int decodeSuccess
		{
			get{return (int)(((float)thePacket[8] / 255.0) * 100);}
		}
		
		public int signalIn
		{
			get{return (((int)thePacket[9]) - 16);}
		}

		public int signalAtMaster
		{
			get{return (((int)thePacket[3]) - 16);}
		}

		public int numRepeaters
		{
			get{return ((int)thePacket[7]);}
		}

		public double vcoMonitorValue
		{
			get{return ((((int)thePacket[15]) - 128.0) / 100.0);}
		}

		public bool dtrStatus
		{
			get
			{
				// A set bit reads as false; byte 11 also holds cts (0x08), rts (0x80) and, in its
				// low three bits, numDisconnects.
				if((((int)thePacket[11]) & 0x10) > 0x00)
					return false;
				else
					return true;
			}
		}

		public bool ctsStatus
		{
			get
			{
				if((((int)thePacket[11]) & 0x08) > 0x00)
					return false;
				else
					return true;
			}
		}
				
		public bool rtsStatus
		{
			get
			{
				if((((int)thePacket[11]) & 0x80) > 0x00)
					return false;
				else
					return true;
			}
		}
		

		public double voltage
		{
			get{return ((int)thePacket[14] * .127);}
		}

		public int firmwareVersion
		{	
			get
			{
				return (int)thePacket[17];
			}
		}

		public int numDisconnects
		{
			get
			{
				return ((int)thePacket[11] & 0x07);
			}
		}

		public double tempC
		{
			get
			{
				double tempVal;

				// Same conversion as F0Packet.tempC but from byte 13: byte 128 gives about 27.4.
				tempVal = (((double)thePacket[13] / 255.0));
				tempVal = (22.0 * tempVal / (1.0 - tempVal)) / 25.0 + 0.010;
				tempVal = (-0.0196 + Math.Sqrt((0.0196 * 0.0196) + 4.0 * (Math.Log(tempVal) / Math.Log(10)) * 0.000057)) / 2.0 / 0.000057;
				tempVal = (25.0 - tempVal);
				
				return tempVal;
			}
		}
		
		public double tempF
		{
			get
			{
				double tempVal;

				tempVal = (((double)thePacket[13] / 255.0));
				tempVal = (22.0 * tempVal / (1.0 - tempVal)) / 25.0 + 0.010;
				tempVal = (-0.0196 + Math.Sqrt((0.0196 * 0.0196) + 4.0 * (Math.Log(tempVal) / Math.Log(10)) * 0.000057)) / 2.0 / 0.000057;
				tempVal = ((25.0 - tempVal) * 1.8 + 32.0) ;
				
				return tempVal;
			}
		}

		public double roundTripTime
		{
			get
			{
				// Reads the two bytes just past the repeater table, so with 2 repeaters indexes 30
				// and 31; a 16-bit reading of 5632 gives 0 and each unit less adds about 40.69.
				return ((5632.0 - ((double)thePacket[18 + thePacket[7] *6] * 256.0 + (double)thePacket[19 + thePacket[7] *6] )) * 69.44444 / 512.0* 300.0) ;
			}
		}

		public int[,] repeaterData
		{
			get
			{
					// One row per six-byte record from index 18: a 24-bit number, a byte less 16,
					// and a 16-bit number; a byte 7 of 0 yields an empty array.
					int[,] temp = new int[thePacket[7],3];
					
					// extract the bytes here.
					for(int i = 0; i < thePacket[7]; i++)
					{
						temp[i,0] = thePacket[18 + i*6]*65536 + thePacket[19 + i*6]*256 + thePacket[20 + i*6];
						temp[i,1] = (int)thePacket[21 + i*6] - 16;
						temp[i,2] = thePacket[22 + i*6]*256 + thePacket[23 + i*6];
					}

					return temp;
			}
		}

		public int eepromAddress
		{
			// Bytes 1 and 2 here, not 4 and 5 as in F2Packet; the value comes from byte 16.
			get{return (((int)thePacket[1]) << 8) + ((int)thePacket[2]);}
		}

		public int eepromValue
		{
			get{return ((int)thePacket[16]);}
		}

	}
}
