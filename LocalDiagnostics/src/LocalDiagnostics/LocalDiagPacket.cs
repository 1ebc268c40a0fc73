/*
 * Wraps one raw diagnostic packet held as a byte array. Each property reads a fixed byte offset
 * and scales or negates it when read, without checking the array length.
 */
using System;

namespace LocalDiagnostics
{
	/// <summary>
	/// Summary description for LocalDiagPacket.
	/// </summary>
	public class LocalDiagPacket
	{
		#region Protected Instance Variables
		protected byte[]		thePacket;
		#endregion Protected Instance Variables

		#region Class Constructors
		public LocalDiagPacket(byte[] packet)
		{
			thePacket			= packet;
		}
		#endregion Class Constructors

		#region Public Instance Properties
		public int checksum
		{
			get 
			{ 
				return thePacket[8]; 
			}
		}

		public int frequencyNumber
		{
			get 
			{ 
				return thePacket[1]; 
			}
		}

		public int signal
		{
			get 
			{ 
				// The byte holds the magnitude, so the value spans 0 to -255; noise is negated the
				// same way.
				return -thePacket[3]; 
			}
		}

		public int noise
		{
			get 
			{ 
				return -thePacket[2]; 

			}
		}

		public int bytesTransmitted
		{
			get 
			{ 
				return thePacket[4]; 
			}
		}

		public int bytesReceived
		{
			get 
			{ 
				return thePacket[5]; 
			}
		}

		public int vswr
		{
			get 
			{ 
				// Scales the byte to 0–100 with integer truncation, so 128 gives 12800 / 255 = 50.
				return thePacket[6] * 100 / 255;
			}
		}

		public int transmitCurrent
		{
			get 
			{ 
				// Scales the byte to 0–2000, so 128 gives 256000 / 255 = 1003.
				return thePacket[7] * 2000 / 255;
			}
		}
		#endregion Public Instance Methods
	}
}
