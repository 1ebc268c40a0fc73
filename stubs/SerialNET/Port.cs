// Stand-in for the SerialNET serial port component: only the members the code calls.
// No serial hardware is reachable here, so COM n is routed to the TCP endpoint that the
// environment setting SERIALNET_PORTS names, e.g. "1=127.0.0.1:7001,2=127.0.0.1:7002".
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SerialNET
{
	/// <summary>Raised with each chunk of received data that ends in the port's EndTrigger.</summary>
	public delegate void OnRead(string data);

	public class License
	{
		public string LicenseKey { get; set; }
	}

	public class Port : IDisposable
	{
		public enum CtrlEnum : byte { NUL = 0x00, SOH = 0x01, STX = 0x02, ETX = 0x03, EOT = 0x04, ACK = 0x06, NAK = 0x15 }

		private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

		private TcpClient m_client;
		private NetworkStream m_stream;
		private Thread m_reader;
		private readonly StringBuilder m_buffer = new StringBuilder();
		private bool m_closed;

		public event OnRead OnRead;

		public int ComPort { get; set; }
		public int BaudRate { get; set; }
		public string EndTrigger { get; set; } = "";
		/// <summary>When set, OnRead is raised on this control's thread.</summary>
		public Control Parent { get; set; }

		/// <summary>The configured COM port numbers.</summary>
		public static byte[] List
		{
			get
			{
				List<byte> ports = new List<byte>(Endpoints().Keys);
				ports.Sort();
				return ports.ToArray();
			}
		}

		public bool Enabled
		{
			get { return m_client != null; }
			set
			{
				if (value && m_client == null)
					Connect();
				else if (!value && m_client != null)
					Disconnect();
			}
		}

		public void Write(string data)
		{
			if (m_stream == null)
				throw new InvalidOperationException("COM" + ComPort + " is not open.");
			byte[] bytes = Latin1.GetBytes(data);
			m_stream.Write(bytes, 0, bytes.Length);
		}

		/// <summary>
		/// Waits up to timeoutMs for count bytes (count 0: any bytes) and returns them; null on
		/// time-out. Throws once the link is gone and nothing is left to read.
		/// </summary>
		public string Read(int count, int timeoutMs)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			lock (m_buffer)
			{
				while (true)
				{
					int wanted = count > 0 ? count : 1;
					if (m_buffer.Length >= wanted)
					{
						int n = count > 0 ? count : m_buffer.Length;
						string result = m_buffer.ToString(0, n);
						m_buffer.Remove(0, n);
						return result;
					}
					if (m_closed || m_client == null)
						throw new InvalidOperationException("COM" + ComPort + " is closed.");
					int left = (int)(end - DateTime.Now).TotalMilliseconds;
					if (left <= 0)
						return null;
					Monitor.Wait(m_buffer, left);
				}
			}
		}

		public void Purge()
		{
			lock (m_buffer)
				m_buffer.Length = 0;
		}

		public void Dispose()
		{
			Disconnect();
		}

		public static string ByteArrayToString(byte[] data)
		{
			return Latin1.GetString(data);
		}

		public static byte[] StringToByteArray(string data)
		{
			return Latin1.GetBytes(data);
		}

		private static Dictionary<byte, string> Endpoints()
		{
			Dictionary<byte, string> map = new Dictionary<byte, string>();
			string setting = Environment.GetEnvironmentVariable("SERIALNET_PORTS") ?? "";
			foreach (string entry in setting.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts = entry.Split('=');
				byte number;
				if (parts.Length == 2 && byte.TryParse(parts[0].Trim(), out number))
					map[number] = parts[1].Trim();
			}
			return map;
		}

		private void Connect()
		{
			string endpoint;
			if (ComPort < 0 || ComPort > 255 || !Endpoints().TryGetValue((byte)ComPort, out endpoint))
				throw new InvalidOperationException("COM" + ComPort + " does not exist.");
			int colon = endpoint.LastIndexOf(':');
			TcpClient client = new TcpClient();
			client.Connect(endpoint.Substring(0, colon), int.Parse(endpoint.Substring(colon + 1)));
			m_client = client;
			m_stream = client.GetStream();
			m_closed = false;
			Purge();
			m_reader = new Thread(ReadLoop);
			m_reader.IsBackground = true;
			m_reader.Start(m_stream);
		}

		private void Disconnect()
		{
			TcpClient client = m_client;
			m_client = null;
			m_stream = null;
			if (client != null)
				client.Close();
			lock (m_buffer)
				Monitor.PulseAll(m_buffer);
		}

		private void ReadLoop(object state)
		{
			NetworkStream stream = (NetworkStream)state;
			byte[] chunk = new byte[4096];
			try
			{
				int n;
				while ((n = stream.Read(chunk, 0, chunk.Length)) > 0)
				{
					lock (m_buffer)
					{
						m_buffer.Append(Latin1.GetString(chunk, 0, n));
						Monitor.PulseAll(m_buffer);
					}
					if (OnRead != null)
						RaiseChunks();
				}
			}
			catch (Exception)
			{
			}
			lock (m_buffer)
			{
				if (stream == m_stream || m_stream == null)
					m_closed = true;
				Monitor.PulseAll(m_buffer);
			}
		}

		// Hands every complete chunk (ending in EndTrigger, or all data when none is set) to OnRead.
		private void RaiseChunks()
		{
			while (true)
			{
				string chunk;
				lock (m_buffer)
				{
					string data = m_buffer.ToString();
					string trigger = EndTrigger ?? "";
					int end = trigger.Length == 0 ? data.Length : data.IndexOf(trigger, StringComparison.Ordinal);
					if (end < 0 || data.Length == 0)
						return;
					int length = trigger.Length == 0 ? end : end + trigger.Length;
					chunk = data.Substring(0, length);
					m_buffer.Remove(0, length);
				}
				OnRead handler = OnRead;
				if (handler == null)
					return;
				if (Parent != null && Parent.IsHandleCreated)
					Parent.BeginInvoke(handler, chunk);
				else
					handler(chunk);
			}
		}
	}
}
