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
				return (int)thePacket[8]; 
			}
		}

		public int frequencyNumber
		{
			get 
			{ 
				return (int)thePacket[1]; 
			}
		}

		public int signal
		{
			get 
			{ 
				return -(int)thePacket[3]; 
			}
		}

		public int noise
		{
			get 
			{ 
				return -(int)thePacket[2]; 

			}
		}

		public int bytesTransmitted
		{
			get 
			{ 
				return (int)thePacket[4]; 
			}
		}

		public int bytesReceived
		{
			get 
			{ 
				return (int)thePacket[5]; 
			}
		}

		public int vswr
		{
			get 
			{ 
				return thePacket[6] * 100 / 255;
			}
		}

		public int transmitCurrent
		{
			get 
			{ 
				return Convert.ToInt32(thePacket[7] * 2000 / 255);
			}
		}
		#endregion Public Instance Methods
	}
}
