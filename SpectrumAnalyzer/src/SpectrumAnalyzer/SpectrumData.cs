/*
 * Holds one timestamped frame of per-channel bytes. When its length equals the radio type's
 * channel count plus one, it also holds the overall mean and the mean of each full zone; otherwise
 * the averages stay zero.
 */
using System;

namespace SpectrumAnalyzer
{
	public class SpectrumData
	{
		private DateTime m_TimeStamp;
		private byte[] m_data;
        private float[] m_fAverages = new float[17];
		private bool m_bDataGood = false;

		public SpectrumData(RadioType radType, byte[] data)
		{
			m_TimeStamp = DateTime.Now;
			m_data = data;
			if (data.Length == (radType.NumberChannels + 1))
			{
				m_bDataGood = true;
			}
			if (m_bDataGood)
			{
				float channelSum = 0;
				float zoneSum = 0;
				int zoneIndex = 0;
				int inZone = 0;
				// Averages[0] is the overall mean and entries 1 to 16 are the zones. With 113
				// bytes and 7 per zone, 16 zones use 112 bytes and the last byte counts only
				// toward the overall mean.
				for (int count = 0; count < data.Length; count++)
				{
					channelSum += data[count];
					inZone++;
					zoneSum += data[count];
					if (inZone == radType.ChannelsPerZone)
					{
						zoneIndex++;
						m_fAverages[zoneIndex] = zoneSum / radType.ChannelsPerZone;
						inZone = 0;
						zoneSum = 0;
					}
				}
				m_fAverages[0] = channelSum / data.Length;
			}
		}

		public bool IsGood
		{
			get
			{
				return m_bDataGood;
			}
		}

		public byte[] Data
		{
			get
			{
				return m_data;
			}
		}

		public DateTime TimeStamp
		{
			get
			{
				return m_TimeStamp;
			}
		}

		public float[] Averages
		{
			get
			{
				return m_fAverages;
			}
		}
	}
}
