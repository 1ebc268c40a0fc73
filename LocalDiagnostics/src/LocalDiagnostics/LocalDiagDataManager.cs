/*
 * Collects per-channel radio diagnostics from LocalDiagPacket objects and summarises them.
 * addPacket stores each packet's signal, noise, VSWR and transmit current in four sorted lists
 * keyed by frequency number, so a later packet for the same channel replaces the earlier one.
 * After the 80th packet it picks the band from which keys have appeared. update computes averages
 * over the stored channels, and the average properties return only the values from the last update
 * call, so call update before reading them. clearData resets everything, including the band.
 */
using System;
using System.Collections;

namespace LocalDiagnostics
{
	/// <summary>
	/// Summary description for LocalDiagDataManager.
	/// </summary>
	public class LocalDiagDataManager
	{
		#region Constants
		/// <summary>
		/// Band codes held in _band; BAND_UNKNOWN stays in effect until the 80th packet.
		/// </summary>
		public const int		BAND_UNKNOWN	= 0;
		public const int		BAND_900		= 1;
		public const int		BAND_24			= 2;
		/// <summary>
		/// Floor value in dBm: it stands for a missing signal or noise reading and is the starting
		/// average before any update.
		/// </summary>
		public const int		MIN_SIGNAL		= -160;
		public const int		MIN_NOISE		= -160;
		#endregion Constants

		#region Private Instance Variables
		private int						_averageSNR;
		private int						_averageSignal;
		private int						_averageNoise;
		private int						_averageVSWR;
		private int						_averageXmitCurrent;

		private int						_averageBytesReceived;
		private int						_averageBytesTransmitted;

		private int						_tempFreqNumber;

		private long					_totalPackets;
		private long					_totalBytesReceived;
		private long					_totalBytesTransmitted;

		/// <summary>
		/// Each list is keyed by frequency number; a SortedList keeps keys in ascending order, so
		/// GetByIndex and Values follow channel order.
		/// </summary>
		private SortedList				_signalDataL		= new SortedList();
		private SortedList				_noiseDataL			= new SortedList();
		private SortedList				_vswrDataL			= new SortedList();
		private SortedList				_currentDataL		= new SortedList();

		int								_band;
		private bool					_debug;
		#endregion Private Instance Variables

		#region Class Constructors
		public LocalDiagDataManager(bool debug)
		{
			_debug = debug;
			// Brings the fresh object to the same state as a reset.
			clearData();
		}
		#endregion Class Constructors

		#region Public Instance Methods
		public void clearData()
		{
			initializeDiagData();

			_averageSNR					= 0;
			_averageSignal				= MIN_SIGNAL;
			_averageNoise				= MIN_NOISE;
			_averageVSWR				= 0;
			_averageXmitCurrent			= 0;

			_averageBytesReceived		= 0;
			_averageBytesTransmitted	= 0;				

			_totalPackets				= 0;
			_totalBytesTransmitted		= 0;
			_totalBytesReceived			= 0;

			_band						= BAND_UNKNOWN;
		}

		/// <summary>
		/// Counts the packet before storing it, so the band check below sees the count including
		/// this packet.
		/// </summary>
		public void addPacket(LocalDiagPacket thePacket)
		{
			_totalPackets++;

			try 
			{
				// In the 900 band, readings for channel 128 are also stored under 127 and those
				// for 125 under 126. This runs only once the band is decided, and these copies
				// keep a zero signal as 0 rather than MIN_SIGNAL.
				if (_band == BAND_900)
				{
					if (thePacket.frequencyNumber == 128)
					{
						_signalDataL[127]	= thePacket.signal;
						_noiseDataL[127]	= thePacket.noise;
					}
					else if (thePacket.frequencyNumber == 125)
					{
						_signalDataL[126]	= thePacket.signal;
						_noiseDataL[126]	= thePacket.noise;
					}
				}

				// A signal of 0 is stored as MIN_SIGNAL, so it counts as the floor in the average.
				// Signal and noise are always written together, which keeps their keys matching.
				_signalDataL[thePacket.frequencyNumber]		= (thePacket.signal == 0 ? MIN_SIGNAL : thePacket.signal);
				_noiseDataL[thePacket.frequencyNumber]		= thePacket.noise;
				_vswrDataL[thePacket.frequencyNumber]		= thePacket.vswr;
				_currentDataL[thePacket.frequencyNumber]	= thePacket.transmitCurrent;

				// Runs once, on exactly the 80th packet. It picks 2.4 GHz only if keys near both
				// 0–2 and 237–239 are present; any other case, including one end only, gives 900.
				if (_totalPackets == 80)
				{
					if ((_signalDataL.ContainsKey(0) || _signalDataL.ContainsKey(1) || _signalDataL.ContainsKey(2))
						&& (_signalDataL.ContainsKey(237) || _signalDataL.ContainsKey(238) || _signalDataL.ContainsKey(239)))
						_band = BAND_24;
					else
						_band = BAND_900;
				}
			}

			catch (Exception)
			{
				if (_debug)
					Console.WriteLine("LocalDiagDataManager: Shifted a frequency out of bounds in addPacket():{0}", thePacket.frequencyNumber); 
			}
		}

		/// <summary>
		/// Integer division truncates toward zero: signals -60 and -61 give -121 / 2 = -60.
		/// </summary>
		private void calculateAverages()
		{
			int totalSignal = 0;
			int totalNoise = 0;
			int totalVSWR = 0;
			int totalCurrent = 0;

			// Before any packet the averages keep the values clearData gave them.
			if (_signalDataL.Count == 0)
				return;

			// Indexes the noise list with the signal list's count, which relies on addPacket
			// having given both lists the same keys.
			for (int i = 0; i < _signalDataL.Count; i++)
			{
				totalSignal += (int)_signalDataL.GetByIndex(i);
				totalNoise += (int)_noiseDataL.GetByIndex(i);
			}

			for (int i = 0; i < _vswrDataL.Count; i++)
			{
				totalVSWR += (int)_vswrDataL.GetByIndex(i);
				totalCurrent += (int)_currentDataL.GetByIndex(i);
			}

			_averageSignal = totalSignal / _signalDataL.Count;
			_averageNoise = totalNoise / _noiseDataL.Count;
			_averageVSWR = totalVSWR / _vswrDataL.Count;
			_averageXmitCurrent = totalCurrent / _currentDataL.Count;
			// For example, a signal of -60 and noise of -95 give an SNR of 35.
			_averageSNR = _averageSignal - _averageNoise;
		}
		#endregion Public Instance Methods

		#region Private Instance Methods
		private void initializeDiagData()
		{
			_signalDataL.Clear();
			_noiseDataL.Clear();
			_vswrDataL.Clear();
			_currentDataL.Clear();
		}
		#endregion Private Instance Methods

		#region Public Instance Properties
		public int AverageSNR
		{
			get { return _averageSNR; }
		}

		public int AverageSignal
		{
			get { return _averageSignal; }
		}

		public int AverageNoise
		{
			get { return _averageNoise; }
		}

		public int AverageVSWR
		{
			get { return _averageVSWR; }
		}

		public int AverageXmitCurrent
		{
			get { return _averageXmitCurrent; }
		}

		public int AverageBytesReceived
		{
			get { return _averageBytesReceived; }
		}

		public int AverageBytesTransmitted
		{
			get { return _averageBytesTransmitted; }
		}

		public long TotalPackets
		{
			get { return _totalPackets; }
		}

		public long TotalBytesReceived
		{
			get { return _totalBytesReceived; }
		}

		public long TotalBytesTransmitted
		{
			get { return _totalBytesTransmitted; }
		}

		public int[] SignalData
		{
			get 
			{
				int[] signalData			= new int[_signalDataL.Count];
				_signalDataL.Values.CopyTo(signalData, 0);
				return signalData;
			}
		}

		public int[] NoiseData
		{
			get 
			{
				int[] noiseData				= new int[_noiseDataL.Count];
				_noiseDataL.Values.CopyTo(noiseData, 0);
				return noiseData;
			}
		}

		/// <summary>
		/// Returns a fixed frequency axis in MHz for the band, not the stored keys. An unknown band
		/// falls back to the 900 axis.
		/// </summary>
		public double[] FrequencyNumbers
		{
			get 
			{
				double[] freq;

				switch (_band)
				{
					case BAND_UNKNOWN:		// fall through to 900 band
					case BAND_900:			// build the 900 band set
						freq			= new double[112];

						// 112 steps of 0.23 run from 902.23 to 927.76.
						for(int i = 0; i < 112; i++)
						{
							freq[i]		= (902.23 + (i * 0.23));
						}

						break;

					case BAND_24:
						freq			= new double[80];

						// 80 steps of 1.0433 run from 2400.0 to 2482.4207.
						for(int i = 0; i < 80; i++)
						{
							freq[i]		= (2400.0 + (i * 1.0433));
						}
						break;

					default:
						freq			= new double[112];
						break;
				}

				return freq;
			}
		}

		public int Band
		{
			get { return _band; }
		}
		#endregion Public Instance Methods

		public void update()
		{
			calculateAverages();
		}	
	}
}
