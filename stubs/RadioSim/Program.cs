// The radio stand-in (a device that is not rebuilt here): RadioSim <mode> <port> [count] listens
// on 127.0.0.1:<port> and answers one plug-in's protocol from its own state, one client at a time.
using System;
using System.IO;
using System.Reflection;
using System.Net;
using System.Net.Sockets;

namespace RadioSim
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			if (args.Length < 2)
			{
				Console.Error.WriteLine("usage: RadioSim <mode> <port> [count]");
				return 2;
			}
			string mode = args[0];
			int count = args.Length > 2 ? int.Parse(args[2]) : int.MaxValue;
			TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[1]));
			listener.Start();
			Console.WriteLine("RadioSim " + mode + " listening on " + listener.LocalEndpoint);
			while (true)
			{
				using (TcpClient client = listener.AcceptTcpClient())
				{
					Console.WriteLine("client connected");
					try
					{
						switch (mode)
						{
							case "diag": DiagMode.Serve(client.GetStream(), count); break;
							case "dio": DioMode.Serve(client.GetStream(), count); break;
							case "spectrum": case "spectrum24": SpectrumMode.Serve(client.GetStream(), count, mode == "spectrum" ? 112 : 241); break;
							case "local": LocalMode.Serve(client.GetStream(), count); break;
							default:
								Console.Error.WriteLine("unknown mode " + mode);
								return 2;
						}
					}
					catch (Exception ex)
					{
						Console.WriteLine("client gone: " + ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// The socket under the stream, set so that closing it resets the link as a lost radio does
		/// (closing the stream would shut it down in order first); null for any other stream.
		/// </summary>
		public static Socket ResettingSocket(Stream stream)
		{
			PropertyInfo property = typeof(NetworkStream).GetProperty("Socket", BindingFlags.Instance | BindingFlags.NonPublic);
			Socket socket = stream is NetworkStream ? (Socket)property.GetValue(stream) : null;
			if (socket != null)
				socket.LingerState = new LingerOption(true, 0);
			return socket;
		}
	}
}
