// The radio stand-in for the Spectrum Analyzer (003): once a client connects it streams frames of
// channel levels 0-100, each followed by the byte 0xFF that frm_Connect hands to PortManager.Open
// as the end trigger, ten frames a second. It reads nothing and writes nothing else.
using System;
using System.IO;
using System.Threading;

namespace RadioSim
{
	public static class SpectrumMode
	{
		/// <summary>count frames of 112 channels (900 MHz).</summary>
		public static void Serve(Stream stream, int count)
		{
			Serve(stream, count, 112);
		}

		/// <summary>count frames of the given number of channels: 112 (900 MHz) or 241 (2.4 GHz).</summary>
		public static void Serve(Stream stream, int count, int channels)
		{
			Random random = new Random();
			byte[] levels = new byte[channels + 1];
			levels[channels] = 0xFF;
			for (int frame = 0; frame < count; frame++)
			{
				for (int i = 0; i < channels; i++)
				{
					// A quiet floor around 25 with a busy stretch around 85 in the second quarter
					// of the band; each channel wanders up to 15 either way from frame to frame.
					int floor = i * 4 / channels == 1 ? 85 : 25;
					levels[i] = (byte)Math.Max(0, Math.Min(100, floor + random.Next(-15, 16)));
				}
				stream.Write(levels, 0, levels.Length);
				Thread.Sleep(100);
			}
		}
	}
}
