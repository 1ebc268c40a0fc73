using System;

namespace SpectrumAnalyzer
{
	public partial class SpectrumDataManager
	{
		private System.Collections.Queue m_Data = new System.Collections.Queue();
		private byte[] m_MaxValues;
		private int m_NumChannels;
		private float[] m_Averages = new float[17];
		private double m_aggregateTime = 5.0;

		public SpectrumDataManager(double aggregateTime, int numChannels)
		{
			m_aggregateTime = aggregateTime;
			m_NumChannels = numChannels;
			m_MaxValues = new byte[m_NumChannels];
		}

		/// <summary>
		/// Old entries are dropped before peaks are recomputed, so MaxValues covers only the time
		/// window. Frames arrive on the port's thread while the averages are read on the UI
		/// thread, so both hold the queue's lock.
		/// </summary>
		public void AddData(SpectrumData newData)
		{
			lock (m_Data)
			{
				m_Data.Enqueue(newData);
				CleanQueue();
				CalcMaxValues();
			}
		}

		/// <summary>
		/// Each entry's Data must hold at least m_NumChannels bytes. Peaks are rebuilt from scratch
		/// on every add.
		/// </summary>
		private void CalcMaxValues()
		{
			System.Collections.IEnumerator e = m_Data.GetEnumerator();

			for (int i = 0; i < m_NumChannels; i++)
			{
				m_MaxValues[i] = 0;
			}
			while (e.MoveNext())
			{
				SpectrumData temp = (SpectrumData)e.Current;
				for (int i = 0; i < m_NumChannels; i++)
				{
					if (temp.Data[i] > m_MaxValues[i])
					{
						m_MaxValues[i] = temp.Data[i];
					}
				}
			}
		}

		public byte[] MaxValues
		{
			get
			{
				return m_MaxValues;
			}
		}

		private void CleanQueue()
		{
			// Only the front entry is checked, so the loop stops at the first entry within
			// m_aggregateTime seconds.
			if (m_Data.Count > 0)
			{
				SpectrumData temp = (SpectrumData)m_Data.Peek();
				DateTime now = DateTime.Now;
				while (TimeDiff(temp.TimeStamp, now) > m_aggregateTime)
				{
					m_Data.Dequeue();
					// Peek on an empty Queue throws, so the loop stops once the last entry is
					// gone.
					if (m_Data.Count == 0) return;
					temp = (SpectrumData)m_Data.Peek();
				}
			}
		}

		private double TimeDiff(DateTime then, DateTime now)
		{
			TimeSpan diff = now.Subtract(then);
			return diff.TotalSeconds;
		}

		public float[] Averages
		{
			get
			{
				// Averages are recomputed on every read.
				CalcAverages();
				return m_Averages;
			}
		}

		public int Count
		{
			get
			{
				return m_Data.Count;
			}
		}

	}
}
