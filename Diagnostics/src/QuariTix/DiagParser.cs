using System;

using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;

using SerialNET;

namespace QuariTix
{
	/// <summary>
	/// Delegate for Dispatching Events when a new Packet is ready
	/// </summary>
	public delegate void newF0EventHandler(object sender, PacketEventArgs e);
	public delegate void newF8EventHandler(object sender, PacketEventArgs e);
	public delegate void newF5EventHandler(object sender, PacketEventArgs e);
	public delegate void newF3EventHandler(object sender, PacketEventArgs e);
	public delegate void newF2EventHandler(object sender, PacketEventArgs e);
	public delegate void newF9EventHandler(object sender, PacketEventArgs e);

	/// <summary>
	/// Delegate for dispatching events for disconnected
	/// </summary>
	public delegate void newDisconnectedEventHandler(object sender, DisconnectedEventArgs e);
	
	/// <summary>
	/// Reads a byte stream from a serial port or socket, frames packets by their first byte, checks
	/// the XOR checksum and address, and raises one event per packet type.
	/// </summary>
	public class DiagParser
	{
		public event newF0EventHandler f0Event;
		public event newF8EventHandler f8Event;
		public event newF5EventHandler f5Event;
		public event newF3EventHandler f3Event;
		public event newF2EventHandler f2Event;
		public event newF9EventHandler f9Event;
		public event newDisconnectedEventHandler disconnectedEvent;
		
		public DiagParser()
		{
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="serialPort"></param>
		public DiagParser( Port serialPort )
		{
			// The mode field starts as MODE_SERIAL, so only the socket constructor needs to set
			// it.
			thePort = serialPort;
		}

		public DiagParser( Socket socket )
		{
			theSocket = socket;
			// The socket receives straight into streamBuffer, so one Receive call gets at most
			// BUFFER_SIZE bytes.
			mode = MODE_SOCKET;
		}


		/// <summary>
		/// Start the read packet process
		/// </summary>
        public void start()
		{
			// Both flags must be true before the thread starts, or read() just sleeps and parse()
			// exits.
			connected = true;
			running = true;
            readerThread = new Thread(new ThreadStart(parse));
            readerThread.Name = "Norlavik Diagnostics Packet Parser";
            readerThread.Start();   // this thread will handle receiving and processing
			                        // all packets.
		}
		
		/// <summary>
		/// Shut the packet parser down and kill the main parser thread
		/// to prepare for a connect/disconnect of a port
		/// </summary>
		public void shutdown()
		{
			connected = false;
			running = false;
			// Abort stops the thread even while it is blocked inside read(); clearing the flags
			// alone would not end that wait.
			readerThread.Abort();
		}

		/// <summary>
		/// Returns one byte, refilling from the port or socket when the buffer is used up; it
		/// blocks and polls every 20 ms until data arrives.
		/// </summary>
		private byte read()
		{
			// bufferPosition points at the byte last returned, so more data remains only while it
			// is below bytesInBuffer-1.
			if ( bufferPosition < bytesInBuffer-1  )
			{
				++bufferPosition;
				return streamBuffer[bufferPosition];
			}
			else if ( connected )
			{
				if ( mode == MODE_SERIAL )
				{
					serialBuffer = null;
					while ( serialBuffer == null )
					{
						try
						{ 
							// A null result means no data yet, so the loop sleeps and retries
							// instead of treating it as a disconnect.
							serialBuffer = thePort.Read( 0, 1 );
						}
						catch( Exception )
						{
							connected = false;
							if (debug) {
								Console.WriteLine("Firing a Disconnected Event from the Mode = Serial read() in DiagParser");
							}
							if ( disconnectedEvent != null ) disconnectedEvent( this, new DisconnectedEventArgs( DisconnectedEventArgs.DISCONNECTED_SERIAL ) );
							// After a disconnect it returns 0, which parse() treats as an unframed
							// byte and skips.
							return 0;
						}
						if ( serialBuffer == null )
						{
							Thread.Sleep(20);
						}
					}

					streamBuffer = Port.StringToByteArray (serialBuffer);
					bufferPosition = 0;
					bytesInBuffer = streamBuffer.Length;
					return streamBuffer[bufferPosition];
				}
				else if ( mode == MODE_SOCKET ) 
				{
					bytesInBuffer = 0;
					while ( bytesInBuffer == 0 )
					{
						try
						{
							bytesInBuffer = theSocket.Receive( streamBuffer );
							// Receive blocks until data arrives, so zero bytes means the radio
							// closed the connection: it ends the link as an error does.
							if ( bytesInBuffer == 0 )
								throw new System.IO.EndOfStreamException();
						}
						catch( Exception )
						{
							connected = false;
							if (debug) {
								Console.WriteLine( "Firing a Disconnected Event from the Mode = TCP read() in DiagParser" );
							}
							if ( disconnectedEvent != null ) disconnectedEvent( this, new DisconnectedEventArgs( DisconnectedEventArgs.DISCONNECTED_IP ) );
							return 0;
						}
						if ( bytesInBuffer == 0 )
						{
							Thread.Sleep(20);
						}
					}
					bufferPosition = 0;
					return streamBuffer[bufferPosition];					
				} 
				else 
				{
					Thread.Sleep(300);
					return 0;
				}
			}
			else
			{
				Thread.Sleep(300);
				return 0;
			}
		}

		/// <summary>
		/// Runs on readerThread. Bytes that are not a start code are dropped, which resynchronises
		/// the stream after a bad packet.
		/// </summary>
		private void parse()
		{
			// main loop for the parser. running until the parser should be shut down
			while ( running ) 
			{
				currentByte = read();
							
				switch ( currentByte )
				{
					case MASTER_STATUS:
						// a master status packet has been detected
						packetBuffer = new byte[14];
						// The XOR covers every byte from the start code up to but not including
						// the last byte, which holds the checksum.
						packetBuffer[0] = this.checksum = (MASTER_STATUS);
						for ( int i = 1; i < 14; i++ )
						{
							packetBuffer[i] = read();
							if ( i < 13 )
								checksum ^= packetBuffer[i];
						}

						// A good F0 packet records its top address byte so that later F5 packets
						// with an abbreviated address can be completed.
						if ( checksum == packetBuffer[13] && isValidAddress( packetBuffer[1], packetBuffer[2], packetBuffer[3] ) )
						{
							_masterAddressHighOrderByte = packetBuffer[ 1 ];
							if ( f0Event != null ) f0Event( this, new PacketEventArgs( new F0Packet( packetBuffer ) ));
						}
						else
							if (debug) 
										Console.WriteLine("Bad Checksum on MASTER STATUS (F0) Packet");
						break;

					// F5 is 12 bytes: start, 3 address bytes, 7 data bytes, checksum.
					case SLAVE_RESPONSE:
						// an slave response packet has been detected
						packetBuffer = new byte[12];
						packetBuffer[0] = this.checksum = ( SLAVE_RESPONSE );						
						for ( int i = 1; i < 12; i++ )
						{
							packetBuffer[i] = read();
							if ( i < 11 )
								checksum ^= packetBuffer[i];
						}

						// look for an abbreviated address
						if ( ( packetBuffer[1] & 240 ) == 0 )
						{
							// extract the high order address byte from the master address
							packetBuffer[1] = (byte)( packetBuffer[1] | ( ( _masterAddressHighOrderByte ) & 240 ) );
						}
						
						// The checksum was computed before the address byte was filled in, so it
						// covers the bytes as they arrived.
						if ( checksum == packetBuffer[11] && isValidAddress( packetBuffer[1], packetBuffer[2], packetBuffer[3] ) )
						{
							F5Packet thePacket = new F5Packet( packetBuffer );
														
							if (debug)
								Console.WriteLine ("Found a (F5) Packet with address: {0}",thePacket.address);
							if ( f5Event != null && thePacket.isValidAddress ) 
							{
								f5Event( this, new PacketEventArgs( new F5Packet( packetBuffer ) ));
							}
						}
						else
							Console.WriteLine("Bad Checksum on SLAVE RESPONSE (F5) Packet");
						break;

					// F8 length is 21 + 6 * byte 7, e.g. a count of 2 gives 33 bytes.
					case SLAVE_POLL_RESPONSE:
						// an slave poll response packet has been detected

						// the packet must be composed in 2 stages since the packet length is not known in advanced
						tempBuffer = new byte[8];
						// The header bytes are not XORed while being read; the copy loop below
						// adds them in.
						tempBuffer[0] = this.checksum = ( SLAVE_POLL_RESPONSE );						
						for ( int i = 1; i < tempBuffer.Length; i++ )
						{
							tempBuffer[i] = read();
						}

						// create a new packet buffer
						packetBuffer = new byte[21 + ( tempBuffer[7] * 6 )];

						// load the packet buffer with the data so far read
						for ( int i = 0; i < tempBuffer.Length; i++ )
						{
							packetBuffer[i] = tempBuffer[i];
							if ( i > 0 )
							{
								checksum ^= tempBuffer[i];
							}
						}

						// read the rest of the bytes into the array
						for ( int i = 8; i < packetBuffer.Length; i++ )
						{
							packetBuffer[i] = read();
							if ( i < packetBuffer.Length-1 )
								checksum ^= packetBuffer[i];
						}

						// now that the packet is formed, we can process it
						if ( checksum == packetBuffer[packetBuffer.Length-1] && isValidAddress
							( packetBuffer[4], packetBuffer[5], packetBuffer[6] ) )
						{
							// packet is good and its formed
							F8Packet thePacket = new F8Packet( packetBuffer );

							if (debug)
								Console.WriteLine ("Found SLAVE POLL RESPONSE (F8) Packet from {0}", thePacket.addressString );
							if ( f8Event != null ) f8Event( this, new PacketEventArgs( thePacket ) );
						}
						else
							if (debug) 
										Console.WriteLine("Bad Checksum on SLAVE POLL RESPONSE (F8) Packet");
						break;
						
					case MASTER_POLL_RESPONSE:
						// a Master poll response packet has been detected
						packetBuffer = new byte[8];
						packetBuffer[0] = this.checksum = (MASTER_POLL_RESPONSE);
						for ( int i = 1; i < 8; i++ )
						{
							packetBuffer[i] = read();
							if ( i < 7 )
								checksum ^= packetBuffer[i];
						}

						if ( checksum == packetBuffer[7] && isValidAddress( packetBuffer[1], packetBuffer[2], packetBuffer[3] ) )
						{
							if (debug)
								Console.WriteLine ("Found MASTER POLL RESPONSE (F2) Packet");
							if ( f2Event != null ) f2Event( this, new PacketEventArgs( new F2Packet( packetBuffer ) ));
						}
						else
							if (debug) 
										Console.WriteLine("Bad Checksum on MASTER POLL RESPONSE (F2) Packet");
						break;
											

					// F3 is a fixed 8 bytes with the checksum in byte 7.
					case EPROM_RESPONSE:
						if (debug) Console.WriteLine("Got the Start of an F3 Packet");
						// an EEPROM Response Packet
						packetBuffer = new byte[8];
						packetBuffer[0] = this.checksum = ( EPROM_RESPONSE );
						for ( int i = 1; i < 8; i++ )
						{
							packetBuffer[i] = read();
							if ( i < 7 )
								checksum ^= packetBuffer[i];
						}

						if ( checksum == packetBuffer[7] && isValidAddress( packetBuffer[1], packetBuffer[2], packetBuffer[3] ) )
						{
							if (debug)
								Console.WriteLine ("Found EEPROM RESPONSE (F3) Packet");
							if ( f3Event != null ) f3Event( this, new PacketEventArgs( new F3Packet( packetBuffer ) ));
						}
						else
							if (debug) 
										Console.WriteLine("Bad Checksum on EPROM RESPONSE (F3) Packet");
						break;

					case SLAVE_EPROM_CHANGE:
						// a Slave EEPROM Change Response $F9 packet
						if ( debug ) Console.WriteLine ("Got the Start of an F9 Packet");

						// the packet must be composed in 2 stages since the packet length is not known in advance
						tempBuffer = new byte[8];
						tempBuffer[0] = this.checksum = ( SLAVE_EPROM_CHANGE );						
						for ( int i = 1; i < tempBuffer.Length; i++ )
						{
							tempBuffer[i] = read();
						}

						// create a new packet buffer
						packetBuffer = new byte[21 + ( tempBuffer[7] * 6 )];
						if (debug)
							Console.WriteLine ("The F9 Packet Length Appears to be: {0}",packetBuffer.Length);
						
						// load the packet buffer with the data so far read
						for ( int i = 0; i < tempBuffer.Length; i++ )
						{
							packetBuffer[i] = tempBuffer[i];
							if ( i > 0 )
							{
								checksum ^= tempBuffer[i];
							}
						}

						// read the rest of the bytes into the array
						for ( int i = 8; i < packetBuffer.Length; i++ )
						{
							packetBuffer[i] = read();
							if (debug)
								Console.WriteLine ("Reading F9 Packet Byte at Position:{0} Value:{1}",i,packetBuffer[i]);
							if ( i < packetBuffer.Length-1 )
								checksum ^= packetBuffer[i];
						}

						// now that the packet is formed, we can process it
						if ( checksum == packetBuffer[packetBuffer.Length-1] && isValidAddress
							( packetBuffer[4], packetBuffer[5], packetBuffer[6] ) )
						{
							// packet is good and its formed
							if (debug)
								Console.WriteLine ("Found SLAVE POLL RESPONSE (F9) Packet");
							if ( f9Event != null ) f9Event( this, new PacketEventArgs( new F9Packet( packetBuffer ) ));
						}
						else
							if (debug) 
								Console.WriteLine("Bad Checksum on SLAVE POLL RESPONSE (F9) Packet");

						break;
						

					default:
						
						break;
				}
			}
				
		}

		public bool isRunning
		{
			// False after a port error even while the thread is still looping.
			get{ return  running && connected; }
		}

		/// <summary>
		/// This method converts an integer based address to a byte-array for sending
		/// in a diagnostic packet
		/// </summary>
		/// <param name="address"></param>
		/// <returns></returns>
		static public byte[] addressToByte( int address )
		{
			byte[] address_bytes = new byte[3];						
			
			address_bytes[0] = (byte)((address & 0x00FF0000) >> 16);
			address_bytes[1] = (byte)((address & 0x0000FF00) >> 8);
			address_bytes[2] = (byte)(address & 0x000000FF);

			return address_bytes;
		}

		/// <summary>
		/// converts 3 bytes to a single integer value
		/// </summary>
		/// <param name="add1"></param>
		/// <param name="add2"></param>
		/// <param name="add3"></param>
		/// <returns></returns>
		static public int addressBytesToInt( byte add1, byte add2, byte add3 )
		{
			// Inverse of addressToByte for values below 2^24.
			return ( add1 << 16 ) + ( add2 << 8 ) + add3;
		}

		/// <summary>
		/// Returns 0 on success and 1 on failure. Any failure marks the parser disconnected, and on
		/// the serial path no disconnected event is raised.
		/// </summary>
		private int write( byte[] outputBuffer )
		{
			if ( connected )
			{
				if ( mode == MODE_SERIAL )
				{
					String buffer = Port.ByteArrayToString( outputBuffer );
					try
					{
						this.thePort.Write( buffer );
					}
					catch( Exception )
					{
						connected = false;
						return 1;
					}
				} 
				else if ( mode == MODE_SOCKET )
				{
					try 
					{
						this.theSocket.Send( outputBuffer );
					}
					catch( Exception )
					{
						connected = false;
						if (debug) {
							Console.WriteLine("Caught an exception in write() in the parser for socket connect mode");
						}
						return 1;
					}
				}
				return 0;
			}
			else 
				return 1;
		}

		/// <summary>
		/// Builds an 8-byte F8 request for one EEPROM address of one radio and returns 0 once it is
		/// written, or 1 when not connected or the write fails.
		/// </summary>
		public int sendF8Packet( int radioID, int epromAddress )
		{
			byte[] outputBuffer = new byte[8];
			byte[] address = addressToByte( radioID );

			if ( connected )
			{
				outputBuffer[ 0 ] = SLAVE_POLL_RESPONSE;	// slave poll response
				outputBuffer[ 1 ] = address[ 0 ];			// first byte of address
				outputBuffer[ 2 ] = address[ 1 ];			// second byte of address
				outputBuffer[ 3 ] = address[ 2 ];			// third byte of address

				outputBuffer[ 4 ] = 0;						// compliment of = this packet byte

				// byte 5 is the address of the EEPROM we will be poling
				outputBuffer[ 5 ] = (byte)( ( epromAddress & 0xFF00) >> 8);
				outputBuffer[ 6 ] = (byte)(  epromAddress & 0xFF);

				// calculate the checksum
				byte checksum = 0x00;
				for ( int i = 0; i < outputBuffer.Length-1; i++ )
					checksum = (byte) ( checksum ^ outputBuffer[ i ] );

				// set the last byte to this checksum value
				outputBuffer[ 7 ] = checksum;

				// send the packet
				return write( outputBuffer );
			}
			else
			{
				return 1;
			}
		}

		/// <summary>
		/// Writes newEepromValue into both bytes 5 and 6 of the request.
		/// </summary>
		public int sendF9Packet( int radioID, byte newEepromValue )
		{
			byte [] outputBuffer = new byte[ 8 ];
			byte [] address = addressToByte( radioID );

			if ( connected )
			{
				outputBuffer[ 0 ] = SLAVE_EPROM_CHANGE; // the F9 packet start byte
				outputBuffer[ 1 ] = address[ 0 ];		// first byte of the address
				outputBuffer[ 2 ] = address[ 1 ];		// second byte of the address
				outputBuffer[ 3 ] = address[ 2 ];		// third byte of the address

				outputBuffer[ 4 ] = 0x00;						// compliment of this packet
				outputBuffer[ 5 ] = newEepromValue;
				outputBuffer[ 6 ] = newEepromValue;

				byte checksum = 0x00;
				for ( int i = 0; i < outputBuffer.Length-1;i++ )
				{
					checksum = (byte) ( checksum ^ outputBuffer[ i  ] );
				}
				outputBuffer[ 7 ] = checksum;

				// send the packet
				return write( outputBuffer );
			}
			else
			{
				return 1;
			}
		}


		/// <summary>
		/// Same layout as the F8 request but with start byte 0xFA. The parser has no case for 0xFA,
		/// so any reply that starts with it is skipped.
		/// </summary>
		public int sendFAPacket( int radioID, int eepromAddress )
		{
			byte[] outputBuffer = new byte[8];
			byte[] address = addressToByte( radioID );

			if ( connected )
			{
				outputBuffer[ 0 ] = 0xFA;
				outputBuffer[ 1 ] = address[ 0 ];			// first byte of address
				outputBuffer[ 2 ] = address[ 1 ];			// second byte of address
				outputBuffer[ 3 ] = address[ 2 ];			// third byte of address

				outputBuffer[ 4 ] = 0;						// compliment of = this packet byte

				// byte 5 is the address of the EEPROM we will be poling
				outputBuffer[ 5 ] = (byte)( ( eepromAddress & 0xFF00 ) >> 8 );
				outputBuffer[ 6 ] = (byte)(  eepromAddress & 0xFF          );

				// calculate the checksum
				byte checksum = 0x00;
				for ( int i = 0; i < outputBuffer.Length - 1; i++ )
					checksum = (byte) ( checksum ^ outputBuffer[ i ] );

				// set the last byte to this checksum value
				outputBuffer[ 7 ] = checksum;

				// send the packet
				return write( outputBuffer );
			}
			else
			{
				return 1;
			}
		}


		/// <summary>
		/// Inclusive bounds except 9500000, which is excluded; used on every received packet before
		/// its event is raised.
		/// </summary>
		static bool isValidAddress( byte id1, byte id2, byte id3 )
		{
			int theAddress = addressBytesToInt( id1, id2, id3 );

			if ( ( 2400000 <= theAddress && theAddress <= 2600000 )
				|| ( 8800000 <= theAddress && theAddress < 9500000 ) ) 
				return true;
			else
				return false;
		}
		


		#region Packet Constants

		private const int BUFFER_SIZE          =512;
		private const int PACKET_BUFFER_SIZE    =256;   // max size for a single packet

		public const int MASTER_STATUS        =0xF0;
		public const int SLAVE_RESPONSE       =0xF5;
		public const int SLAVE_POLL_RESPONSE  =0xF8;
		public const int MASTER_POLL_RESPONSE =0xF2;
		public const int EPROM_RESPONSE       =0xF3;
		public const int SLAVE_EPROM_CHANGE   =0xF9;

		private const int SERIAL_READ_TIMEOUT =1;
		#endregion Packet Constants

		#region Internal Constants
		private const int MODE_SERIAL = 0;
		private const int MODE_SOCKET = 1;

		#endregion Internal Constants

		#region Internal Variables
		private Port thePort = null;
		private Socket theSocket = null;
		private int mode = MODE_SERIAL;

		private byte[] streamBuffer = new byte[BUFFER_SIZE];
		private byte[] packetBuffer = new byte[PACKET_BUFFER_SIZE];
		private byte[] tempBuffer = new byte[8];
		private byte[] tempOutputBuffer = new byte[128];
		private string serialBuffer;
		/// <summary>
		/// Starts true, so a write can be attempted before start() has been called.
		/// </summary>
		private bool connected = true;

		private int bytesInBuffer = 0;
		private int bufferPosition = 0;
		private bool running = true;

		private byte currentByte = 0;
		private byte checksum = 0;

		private bool debug = false;

		private Thread readerThread = null;
		
		/// <summary>
		/// Stays 0 until the first valid F0 packet, so abbreviated F5 addresses before then get no
		/// high nibble added.
		/// </summary>
		private byte _masterAddressHighOrderByte = 0;
		#endregion Internal Variables
 
	}


}
