/*
 * Reads a byte stream from either a serial port or a TCP socket on a background thread, finds
 * 9-byte frames that start with 0xF0, checks each one with an XOR checksum and raises
 * newPacketEvent for frames that pass. read hands out one byte at a time from a refillable buffer
 * and turns any read failure into disconnectedEvent, after which it keeps returning 0. start must
 * be called to launch the reader thread; shutdown stops the thread by clearing connected and
 * running, then releases the port or socket.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using SerialNET;


namespace LocalDiagnostics {
	public delegate void newDiagPacketEventHandler(object sender, PacketEventArgs e);
	public delegate void newDisconnectedEventHandler(object sender, DisconnectedEventArgs e);

	public class LocalDiagParser {
		private const int MODE_SERIAL = 0;
		private const int MODE_SOCKET = 1;

		/// <summary>
		/// Capacity of the socket receive buffer; in serial mode streamBuffer is replaced by each
		/// converted read and may have any length.
		/// </summary>
		private static int BUFFER_SIZE      = 512;
		private static int SERIAL_READ_TIMEOUT  = 1;
		private int mode = MODE_SERIAL;

		/// <summary>
		/// Handlers of both events are invoked on the reader thread, not on the thread that called
		/// start.
		/// </summary>
		private newDiagPacketEventHandler newPacketHandler;
		/// <summary>  receive packet event </summary>
		public event newDiagPacketEventHandler newPacketEvent{
			// Synchronized accessors lock on this instance, so adding or removing handlers from
			// several threads does not race.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add    { newPacketHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { newPacketHandler -= value; }
		}

		private newDisconnectedEventHandler disconnectedHandler;
		/// <summary>   This event fires whenever a connected port has been lost </summary>
		public event newDisconnectedEventHandler disconnectedEvent{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add    { disconnectedHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { disconnectedHandler -= value; }
		}

		/// <summary>
		/// One frame holds the marker, seven data bytes and a checksum byte.
		/// </summary>
		private static int PACKET_BUFFER_SIZE = 9;

		private SerialNET.Port thePort = null;

		private Socket theSocket = null;
		private bool running = true;
		private bool connected = true;

		private Thread readerThread = null;

		private string serialBuffer;

		private byte[] streamBuffer = new byte[BUFFER_SIZE];
		private byte[] packetBuffer = new byte[PACKET_BUFFER_SIZE];
		/// <summary>
		/// Both counters start at 0, so the first read call refills the buffer before returning
		/// anything.
		/// </summary>
		private int bytesInBuffer = 0;
		private int bufferPosition = 0;

		private byte currentByte = 0;
		private byte checksum = 0;
		private bool _debug = false;

		/// <summary>
		/// mode keeps its MODE_SERIAL default in this constructor.
		/// </summary>
		public LocalDiagParser(bool debug, SerialNET.Port serialPort) {
			_debug = debug;
			thePort = serialPort;
		}

		public LocalDiagParser(bool debug, Socket socket) {
			_debug = debug;
			theSocket = socket;
			mode = MODE_SOCKET;
		}

		public void start(){
			connected = true;
			running = true;
			readerThread = new Thread(new ThreadStart(parse));
			readerThread.Name = "Norlavik CommPro Local Diagnostics Packet Parser";
			readerThread.Start();
		}

		/// <summary>
		/// connected is cleared first so a polling read loop exits and returns 0; the pauses give
		/// the reader thread time to leave parse before running is cleared and the thread is
		/// aborted.
		/// </summary>
		public void shutdown() {
			connected = false;
			Thread.Sleep(100);
			running = false;
			Thread.Sleep(100);

			if(readerThread != null && readerThread.IsAlive){
				readerThread.Abort();
				Thread.Sleep(100);
			}
			readerThread = null;
			if(_debug){
				Console.WriteLine("Parser.shutdown");
			}
			
			if(mode == MODE_SERIAL){
				if(thePort != null) {
					thePort.Enabled = false;
					thePort.Dispose();
					Thread.Sleep(300);
				}
			} else if (mode == MODE_SOCKET){
				if(theSocket != null){
					// Closed also after the link failed or the radio closed it.
					theSocket.Close();
					theSocket = null;
				}
			}
		}

		private byte read(){
			// bufferPosition points at the byte last returned. Example: after a refill of 3 bytes,
			// the refill call returns index 0, the next two calls return 1 and 2, and the fourth
			// call refills again.
			if(bufferPosition < bytesInBuffer - 1){
				bufferPosition++;
				return streamBuffer[bufferPosition];
			} else {
				if(connected){
					if(mode == MODE_SERIAL){
						serialBuffer = null;
						// A null result means no data arrived within the timeout; the loop polls
						// every 20 ms until data arrives or shutdown clears connected.
						while( serialBuffer == null && connected){
							try {
								serialBuffer = thePort.Read(0, SERIAL_READ_TIMEOUT);
							} catch ( Exception ) {
								if(_debug){
									Console.WriteLine("Exception 1");
								}
								// Once connected is false, every later call takes the final
								// branch, sleeps 300 ms and returns 0.
								connected = false;
								if(disconnectedHandler != null)
									disconnectedHandler.Invoke(this, new DisconnectedEventArgs(DisconnectedEventArgs.DISCONNECTED_SERIAL));
								
								return 0;
							}
					
							if(serialBuffer == null)
								Thread.Sleep(20);
						}


						if(connected){
							streamBuffer = SerialNET.Port.StringToByteArray(serialBuffer);
							bufferPosition = 0;
							bytesInBuffer = streamBuffer.Length;
							return(streamBuffer[bufferPosition]);
						} else {
							Console.WriteLine("Exiting from Read b/c not connected");
							return 0;
						}
					} else if (mode == MODE_SOCKET){
						bytesInBuffer = 0;
						while(bytesInBuffer == 0){
							
							try{
								bytesInBuffer = theSocket.Receive(streamBuffer);							
								// Receive blocks until data arrives, so zero bytes means the radio
								// closed the connection: it ends the link as an error does.
								if(bytesInBuffer == 0)
									throw new System.IO.EndOfStreamException();
							} catch (Exception){
								connected = false;
								if(disconnectedHandler != null){
									disconnectedHandler.Invoke(this, new DisconnectedEventArgs(DisconnectedEventArgs.DISCONNECTED_IP));
								}
								
								return 0;
							}
							
							if(bytesInBuffer == 0)
								Thread.Sleep(20);
						}
						
						bufferPosition = 0;

						if(connected){
							return streamBuffer[bufferPosition];
						} else {
							Console.WriteLine("Exiting SOCKET Read b/c not connected");
							return 0;
						}
					} else {
						Thread.Sleep(300);
						return 0;
					}
				} else {
					Thread.Sleep(300);
					return 0;
				}
			}
		}

		private void parse() {
			while(running){
				// A 0 returned after disconnection is not 0xF0, so the loop only idles until
				// shutdown clears running.
				currentByte = read();

				if(currentByte == 0xF0){
					// Index 0 is never written and stays 0; bytes 1 to 8 are filled below.
					packetBuffer = new byte[PACKET_BUFFER_SIZE];
					checksum = 0;
					for(int i = 1; i < PACKET_BUFFER_SIZE; i++){
						packetBuffer[i] = read();
						// Bytes 1 to 7 are XORed and byte 8 holds the expected value. Example:
						// data 01 02 03 00 00 00 00 gives 01^02^03 = 00, so byte 8 must be 00.
						if(i < PACKET_BUFFER_SIZE - 1)
							checksum ^= packetBuffer[i];
					}

					// A frame that fails the check is dropped without notice; its bytes are
					// already consumed, so scanning resumes after it, looking for the next 0xF0.
					if(checksum == packetBuffer[PACKET_BUFFER_SIZE - 1]){
						if(newPacketHandler != null)
							newPacketHandler.Invoke(this, new PacketEventArgs(new LocalDiagPacket(packetBuffer)));
					}												
				}
			}
		}

		/// <summary>
		/// True only while the parser has not been shut down and no read has failed.
		/// </summary>
		public bool isRunning {
			get {return running && connected; }
		}
	}

	public class PacketEventArgs: EventArgs {
		private LocalDiagPacket thePacket;

		public PacketEventArgs(LocalDiagPacket packet){
			thePacket = packet;
		}

		public LocalDiagPacket Packet {
			get { return(thePacket); }
		}

	}
}
