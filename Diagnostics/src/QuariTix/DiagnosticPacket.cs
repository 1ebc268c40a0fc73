/*
 * Wraps one received diagnostic packet's bytes and reads its radio address from bytes 1 to 3 as a
 * big-endian 24-bit number.
 */
namespace QuariTix
{
	public class DiagnosticPacket
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="packet"></param>
		public DiagnosticPacket( byte[] packet )
		{
			// The array is kept by reference, not copied, so later changes by the caller show
			// through rawPacket and the accessors.
			thePacket = packet;
		}

		#region Accesors
		public virtual int address
		{
			get{ return (thePacket[1]*65536 + thePacket[2]*256 + thePacket[3]); }
		}


		public virtual string addressString
		{
			get{ return (thePacket[1]*65536 + thePacket[2]*256 + thePacket[3]).ToString(); }
		}


		public byte[] rawPacket
		{
			get { return thePacket; }
		}


		public virtual bool isValidAddress
		{
			get
			{
				int theAddress = thePacket[1]*65536 + thePacket[2]*256 + thePacket[3];
				
				// All bounds are exclusive; bytes 0x25,0x00,0x00 give 37*65536 = 2424832, inside
				// the first range, so true.
				if ( ( 2400000 < theAddress && theAddress < 2600000 ) 
					|| ( 9110000 < theAddress && theAddress < 9990000 ) 
					|| ( 8800000 < theAddress && theAddress < 8990000 ) ) 
					return true;
				else
					return false;
			}
		}
		#endregion Accesors

		#region Internal variables
		protected byte[] thePacket;
		#endregion Internal variables
	}
}
