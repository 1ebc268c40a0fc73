// The radio stand-in for the Configurator (005/006): a DIO radio that answers ping, get config and
// set config from the register table it keeps, with a serial number and firmware of its own.
// Packets are 02 60 9F cmd n, then n bytes whose last is the XOR of every byte after the 02.
using System;
using System.IO;

namespace RadioSim
{
	public static class DioMode
	{
		private static readonly byte[] Serial = { 0x0A, 0x1B, 0x2C };	// 662316, shown as 662-316
		private const int Firmware = 9160;
		private const byte Build = 2;

		// Registers 12-115 by address. Kept across connections, since the Configurator opens the
		// port anew for each read and write.
		private static readonly byte[] Registers = InitialRegisters();

		/// <summary>Answers up to count requests, until the client goes.</summary>
		public static void Serve(Stream stream, int count)
		{
			for (int served = 0; served < count; served++)
			{
				byte[] packet = ReadPacket(stream);
				if (packet == null)
					return;
				byte[] reply;
				lock (Registers)
					reply = Answer(packet);
				if (reply != null)
					stream.Write(reply, 0, reply.Length);
			}
		}

		private static byte[] Answer(byte[] packet)
		{
			bool intact = packet.Length > 5 && Checksum(packet, packet.Length - 1) == packet[packet.Length - 1];
			switch (packet[3])
			{
				case 0x00:	// ping: serial, firmware, a byte not used, build
					return intact ? Reply(0x01, Serial[0], Serial[1], Serial[2], (byte)(Firmware >> 8), (byte)(Firmware & 0xFF), 0, Build) : null;
				case 0x10:	// get config: the body's index is the register address; firmware before 9100 ends at register 75
					if (!intact)
						return null;
					byte[] body = new byte[Firmware < 9100 ? 76 : 116];
					Array.Copy(Registers, 12, body, 12, body.Length - 12);
					return Reply(0x10, body);
				case 0x20:	// set config: the packet's index is the register address; status 1 when taken
					bool taken = intact && packet.Length > 13 && packet[5] == Serial[0] && packet[6] == Serial[1] && packet[7] == Serial[2];
					if (taken)
						Array.Copy(packet, 12, Registers, 12, Math.Min(packet.Length - 13, Registers.Length - 12));
					return Reply(0x21, (byte)(taken ? 1 : 0));
			}
			return null;
		}

		private static byte[] Reply(byte command, params byte[] data)
		{
			byte[] packet = new byte[data.Length + 6];
			packet[0] = 0x02;
			packet[1] = 0x60;
			packet[2] = 0x9F;
			packet[3] = command;
			packet[4] = (byte)(data.Length + 1);
			data.CopyTo(packet, 5);
			packet[packet.Length - 1] = Checksum(packet, packet.Length - 1);
			return packet;
		}

		private static byte Checksum(byte[] packet, int end)
		{
			byte sum = 0;
			for (int i = 1; i < end; i++)
				sum ^= packet[i];
			return sum;
		}

		private static byte[] ReadPacket(Stream stream)
		{
			byte[] header = new byte[5];
			do
			{
				if (!Fill(stream, header, 0, 1))
					return null;
			} while (header[0] != 0x02);
			if (!Fill(stream, header, 1, 4))
				return null;
			byte[] packet = new byte[5 + header[4]];
			header.CopyTo(packet, 0);
			return Fill(stream, packet, 5, header[4]) ? packet : null;
		}

		private static bool Fill(Stream stream, byte[] buffer, int offset, int count)
		{
			while (count > 0)
			{
				int n = stream.Read(buffer, offset, count);
				if (n <= 0)
					return false;
				offset += n;
				count -= n;
			}
			return true;
		}

		/// <summary>
		/// Unit 5 of network 1234 on frequency key 9, RF performance mode on; output n follows input
		/// n of unit 0 with a 3000 ms failsafe to On; output 1 turns off 1500 ms late, cancellable.
		/// </summary>
		private static byte[] InitialRegisters()
		{
			byte[] r = new byte[116];
			r[12] = 5;
			r[13] = 1234 >> 8;
			r[14] = 1234 & 0xFF;
			r[15] = 9;
			r[19] = 1;
			r[20] = 1;
			r[21] = 1;
			for (int n = 1; n <= 8; n++)
			{
				int block = 22 + 5 * (n - 1);
				r[block] = 1;
				r[block + 2] = (byte)n;
				r[block + 3] = 30;
				r[block + 4] = 1;
			}
			r[64] = 10;
			r[76] = 1500 & 0xFF;
			r[77] = 1500 >> 8;
			r[80] = 1;
			return r;
		}
	}
}
