// The radio stand-in for Diagnostics (001): a master and two slaves on one network, speaking the
// DiagParser protocol from their own state. The master sends its status (F0) and a traffic
// report per slave (F5) every second; polls (F8) are answered from each radio's EEPROM table (F2
// from the master, F8 from a slave); a write (F9) is acknowledged (F3) and a commit (FA) puts it
// into the table. Signal, noise, voltage, temperature and VSWR wander; the far slave is weak.
// After count seconds, or when RadioSim is stopped, the link is reset, as when the radio is lost.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace RadioSim
{
	public static class DiagMode
	{
		private class Radio
		{
			// Signal and noise wander around Level and Floor.
			public int Id, Level, Signal, Floor, Noise, LastPolled, Pending = -1;
			public bool Master;
			public Dictionary<int, int> Eeprom = new Dictionary<int, int>();
		}

		// Address/value pairs every radio starts with, each register that frm_ChangeEeprom offers
		// holding a value from its list; unlisted addresses read as erased (0xFF).
		private static readonly int[] Defaults = { 0xD81, 24, 0xD94, 0, 0xD95, 0, 0x409, 0xFF, 0xD82, 32, 0xD86, 5,
			0xD8B, 100, 0x40E, 100, 0xD8F, 3, 0xD90, 9, 0xD91, 9, 0xF3A, 0xFF, 0xF41, 0xFF, 0xF2E, 0x7F, 0xF3E, 0,
			0x40C, 0xFF, 0x40D, 0xFF, 0x41A, 0, 0x40A, 3, 0xD93, 0, 0x11FC, 10 };

		private static readonly Random random = new Random();

		/// <summary>Runs the network on the stream for count seconds or until the client leaves.</summary>
		public static void Serve(Stream stream, int count)
		{
			Radio[] radios = { Make(2451000, "MASTER", 0, 20), Make(2451101, "PUMP STATION", 85, 22), Make(2451102, "FAR WELL", 44, 20) };
			// A lost radio leaves no orderly close behind: closing resets the link.
			Socket socket = Program.ResettingSocket(stream);
			object sync = new object();
			bool gone = false;
			Thread reader = new Thread(() =>
			{
				try
				{
					byte[] request = new byte[8];
					while (Next(stream, request))
						lock (sync)
							Answer(stream, radios, request);
				}
				catch (Exception) { }
				gone = true;
			});
			reader.IsBackground = true;
			reader.Start();
			for (int n = 0; n < count && !gone; n++)
			{
				lock (sync)
				{
					foreach (Radio r in radios)
					{
						r.Signal += random.Next(-2, 3) - Math.Sign(r.Signal - r.Level);
						r.Noise += random.Next(-2, 3) - Math.Sign(r.Noise - r.Floor);
						r.Eeprom[0x11FC] = random.Next(8, 13);
					}
					Radio m = radios[0];
					int bytes = random.Next(100, 400);
					Send(stream, 0xF0, m.Id, 0, bytes >> 8 & 0xFF, bytes & 0xFF, m.Noise + 16, bytes >> 16, 0, Temperature(), Voltage(), 15);
					for (int i = 1; i < radios.Length; i++)
					{
						bytes = random.Next(50, 200);
						Send(stream, 0xF5, radios[i].Id, bytes >> 8, bytes & 0xFF, 0, 0, 0, 0, 0);
					}
				}
				Thread.Sleep(1000);
			}
			if (socket != null)
				socket.Close();
		}

		private static Radio Make(int id, string name, int signal, int noise)
		{
			Radio r = new Radio { Id = id, Master = signal == 0, Level = signal, Signal = signal, Floor = noise, Noise = noise };
			for (int i = 0; i < Defaults.Length; i += 2)
				r.Eeprom[Defaults[i]] = Defaults[i + 1];
			r.Eeprom[0xD80] = r.Master ? 2 : 3;
			for (int i = 0; i < 20; i++)
				r.Eeprom[0xA40 + i] = i < name.Length ? name[i] : ' ';
			return r;
		}

		private static int Temperature() { return random.Next(120, 137); }

		private static int Voltage() { return random.Next(98, 105); }

		/// <summary>Reads the next 8-byte request with a good checksum, skipping other bytes.</summary>
		private static bool Next(Stream stream, byte[] request)
		{
			while (true)
			{
				int b = stream.ReadByte();
				if (b < 0)
					return false;
				if (b != 0xF8 && b != 0xF9 && b != 0xFA)
					continue;
				request[0] = (byte)b;
				int sum = b;
				for (int i = 1; i < 8; i++)
				{
					if ((b = stream.ReadByte()) < 0)
						return false;
					request[i] = (byte)b;
					sum ^= i < 7 ? b : 0;
				}
				if (sum == request[7])
					return true;
			}
		}

		private static void Answer(Stream stream, Radio[] radios, byte[] q)
		{
			int id = q[1] << 16 | q[2] << 8 | q[3];
			Radio r = Array.Find(radios, x => x.Id == id);
			if (r == null)
				return;
			int address = q[5] << 8 | q[6];
			if (q[0] == 0xF8)
			{
				r.LastPolled = address;
				int value;
				if (!r.Eeprom.TryGetValue(address, out value))
					value = 0xFF;
				if (r.Master)
					Send(stream, 0xF2, id, address >> 8, address & 0xFF, value);
				else
					Send(stream, 0xF8, address >> 8, address & 0xFF, r.Signal + 16 + random.Next(-2, 3), id,
						0, random.Next(230, 251), r.Signal + 16, r.Noise + 16, 0, 0, Temperature(), Voltage(), 128, value, 15, 5600 >> 8, 5600 & 0xFF);
			}
			else if (q[0] == 0xF9)
			{
				r.Pending = q[5];
				Send(stream, 0xF3, id, r.LastPolled >> 8, r.LastPolled & 0xFF, r.Pending);
			}
			else if (r.Pending >= 0 && address == r.LastPolled)
			{
				r.Eeprom[address] = r.Pending;
				r.Pending = -1;
				Console.WriteLine("EEPROM of {0}: 0x{1:X} = {2}", id, address, r.Eeprom[address]);
			}
		}

		/// <summary>Writes a packet: the start code, the fields (an id field above 0xFFFF as 3 bytes), the XOR of all.</summary>
		private static void Send(Stream stream, int start, params int[] fields)
		{
			List<byte> packet = new List<byte> { (byte)start };
			foreach (int f in fields)
			{
				if (f > 0xFFFF)
					packet.AddRange(new byte[] { (byte)(f >> 16), (byte)(f >> 8), (byte)f });
				else
					packet.Add((byte)f);
			}
			byte sum = 0;
			foreach (byte b in packet)
				sum ^= b;
			packet.Add(sum);
			stream.Write(packet.ToArray(), 0, packet.Count);
		}
	}
}
