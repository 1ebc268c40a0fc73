/*
 * Decides from the length of a device's data frames which of two radio bands it reports, and keeps
 * that band's name, three frequency labels, channel count and channels per zone. It starts with
 * the 900MHz values marked not valid until Detect accepts the frames.
 */
using System;

namespace SpectrumAnalyzer
{
	public class RadioType
	{
		private string m_description;
		private string[] m_labels = new string[3];
		private int m_numChannels;
		private int m_channelsPerZone;
		private bool m_IsValid;

		public RadioType()
		{
			m_IsValid = false;
			m_description = "900MHz";
            m_labels[0] = "902";
            m_labels[1] = "915";
            m_labels[2] = "928";
			m_numChannels = 112;
			m_channelsPerZone = 7;
		}

		public void Detect(System.Collections.Queue data)
		{
			float avg = 0;
			int validStored = 0;
			bool firstSkipped = false;
			foreach (byte[] frameBytes in data)
			{
				if (firstSkipped)
				{
					validStored++;
					avg += frameBytes.Length;
				}
				else firstSkipped = true;
			}
			// With no frame after the first, or an average outside 40 to 280, the band values stay
			// as they were and only IsValid turns false.
			m_IsValid = false;
			if (validStored > 0)
			{
				avg /= validStored;
				if ((avg > 40) && (avg < 280))
				{
					// Distances are truncated to whole numbers. An average of 120 gives 121 and 8,
					// so 900MHz is chosen, and a tie such as 176.5 (64 and 64) goes to 2.4GHz.
					int distance2400 = (int)Math.Abs(avg - 241);
					int distance900 = (int)Math.Abs(avg - 112);
					if (distance900 < distance2400)
					{
						m_description = "900MHz";
						m_labels[0] = "902";
						m_labels[1] = "915";
						m_labels[2] = "928";
						m_numChannels = 112;
						m_channelsPerZone = 7;
					}
					else
					{
						m_description = "2.4GHz";
						m_labels[0] = "2400";
						m_labels[1] = "2442";
						m_labels[2] = "2483";
						m_numChannels = 241;
						m_channelsPerZone = 15;
					}
					m_IsValid = true;
				}
			}
		}
		
		public bool IsValid
		{
			get
			{
				return m_IsValid;
			}
			set
			{
				m_IsValid = value;
			}
		}

		public string Description
		{
			get
			{
				return m_description;
			}
		}

		public string[] Labels
		{
			get
			{
				return m_labels;
			}
		}

		public int NumberChannels
		{
			get
			{
				return m_numChannels;
			}
		}

		public int ChannelsPerZone
		{
			get
			{
				return m_channelsPerZone;
			}
		}
	}
}
