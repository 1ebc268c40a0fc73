using System;

namespace SpectrumAnalyzer
{
	public partial class SpectrumDataManager
	{
		/// <summary>
		/// Index x of m_Averages is the mean of index x of every queued SpectrumData, so it covers
		/// the same time window as MaxValues. All 17 are 0 while the queue is empty.
		/// </summary>
		private void CalcAverages()
		{
			lock (m_Data)
			{
				for (int i = 0; i < m_Averages.Length; i++)
				{
					m_Averages[i] = 0;
				}
				foreach (SpectrumData temp in m_Data)
				{
					for (int i = 0; i < m_Averages.Length; i++)
					{
						m_Averages[i] += temp.Averages[i] / m_Data.Count;
					}
				}
			}
		}
	}
}
