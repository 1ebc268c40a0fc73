// The radio stand-in, mode "local": a 900 MHz radio's local diagnostics stream as Local
// Diagnostics (007, LocalDiagParser) reads it. Unprompted 9-byte frames
// F0 channel noise signal txBytes rxBytes vswr current cs (signal and noise as -dBm, cs the XOR
// of bytes 1-7), one per hop over the band's 112 channels. After count frames the link is reset,
// as when the radio is lost.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace RadioSim
{
	public static class LocalMode
	{
		private const int Channels = 112;

		public static void Serve(Stream stream, int count)
		{
			Random random = new Random();
			// Each channel's path loss; the antenna's VSWR drifts slowly around 10-13 %.
			int[] loss = new int[Channels];
			for (int c = 0; c < Channels; c++)
				loss[c] = 62 + (int)(8 * Math.Sin(c / 9.0)) + random.Next(4);
			for (int i = 0; i < count; i++)
			{
				int channel = i * 37 % Channels;
				byte[] frame = new byte[9];
				frame[0] = 0xF0;
				frame[1] = (byte)channel;
				frame[2] = (byte)(101 + random.Next(7));
				frame[3] = (byte)(loss[channel] + (int)(4 * Math.Sin(i / 200.0)) + random.Next(5));
				frame[4] = (byte)random.Next(40);
				frame[5] = (byte)random.Next(40);
				frame[6] = (byte)(28 + (int)(4 * Math.Sin(i / 300.0)) + random.Next(3));
				frame[7] = (byte)(115 + random.Next(10));
				for (int b = 1; b < 8; b++)
					frame[8] ^= frame[b];
				stream.Write(frame, 0, frame.Length);
				Thread.Sleep(5);
			}
			// A lost radio leaves no orderly close behind: reset the connection.
			Socket socket = Program.ResettingSocket(stream);
			if (socket != null)
				socket.Close();
			stream.Close();
		}
	}
}
