using System;
using System.Collections;
using System.Threading;

namespace QuariTix
{
	/// <summary>
	/// The Diagnostics Poller
	/// This polls the diagnostics radios in the DiagnosticsResultMap at the pollingRate
	/// by sending an F8 Packet.
	/// Polling stops if Paused = true.   This is useful for changing EEProm values.
	/// 
	/// Two polling modes:
	/// a)  Polling a single radio (focused polling)
	///  b)  Polling One Radio, then the next one after a set amount of time
	///  
	/// </summary>
	public class DiagPoller
	{
		private DiagParser theParser;
		private Thread pollerThread;
		private Hashtable resultsMap;
		private ArrayList pollList;
		
		private bool debug = false;
		private bool running = false;
		private bool paused = false;

		/// <summary>
		/// Only the delay between sends inside one cycle; pollRate sets how long a whole cycle
		/// waits before starting again.
		/// </summary>
		private int pollInterval = 100;	// Milliseconds
		private int pollRate = 1000;		// Milliseconds - time before sending another poll
		private bool randomPollingEnabled = false;
		private int focusedRadioID = -1;
		private bool focused = false;

		public DiagPoller(DiagParser theParser, ArrayList pollList, Hashtable resultsMap)
		{
			this.theParser = theParser;
			this.pollList = pollList;
			this.resultsMap = resultsMap;
		}
		
		public void start()
		{
			pollerThread = new Thread(new ThreadStart(poll));
			pollerThread.Name = "Norlavik Diagnostics Poller";
			running = true;
			pollerThread.Start();
		}
		
		public void shutdown()
		{
			running = false;
			pollerThread.Abort();
			pollerThread = null;
		}
		
		public int pollingRate
		{
			set{pollRate = value;}
			get{return pollRate;}
		}

		public int pollingInterval
		{
			set{pollInterval = value;}
			get{return pollInterval;}
		}
		
		public bool Paused
		{
			set
			{
				paused = value;
				if(debug){Console.WriteLine("**************Polling Pause Value is: {0}", paused);}
			}
			get{return paused;}
		}

		public bool randomPolling
		{
			set{randomPollingEnabled = value;}
			get{return randomPollingEnabled;}
		}

		public int focusRadio
		{
			set{focusedRadioID = value;}
			get{return focusedRadioID;}
		}

		public bool focusedPolling
		{
			set
			{
				focused = value;
				// Focused mode can't be enabled until a radio ID is set, so focusRadio must be
				// assigned before focusedPolling is set to true.
				if(focused && focusedRadioID == -1)
				{
					focused = !focused;
				}
			}
			get{return focused;}
		}
		
		private void poll()
		{
			int tempEep;
			byte randomRadioID = 0;
			
			DateTime lastPollSent = DateTime.Now;
			
			while(running)
			{
				// The pause check runs only at the top of each pass, so a cycle that is already
				// sending finishes before the pause takes effect.
				while(paused)
				{
					Thread.Sleep(1000);
					if(debug){Console.WriteLine("**************Polling is Paused");}
				}

				if(!focused)
				{
					Thread.Sleep(100);

					if(DateTime.Now.Subtract(lastPollSent).TotalMilliseconds >= pollRate)
					{
						// The list is copied first so that other threads changing pollList during
						// the send loop don't disturb this cycle.
						int[] radioList = new int[pollList.Count];
						pollList.CopyTo(radioList, 0);

						for(int i = 0; i < radioList.Length; i++)
						{
							if(resultsMap.Contains(radioList[i]))
							{
								// A radio already in resultsMap is polled at its own next EEPROM
								// address; any other radio is polled at the fixed 0xd80.
								tempEep = ((Radio)resultsMap[radioList[i]]).NextAddressToPoll;
								theParser.sendF8Packet(radioList[i], tempEep);
								if(debug){Console.WriteLine("Polling: {0}  with EEPROM: {1}", radioList[i], tempEep);}

							}
							else
							{
								theParser.sendF8Packet(radioList[i], Radio.MODEM_MODE);
								if(debug){Console.WriteLine("Not in Poll List -Polling: {0}  with EEPROM: 0xd80", radioList[i]);}
							}
							
							Thread.Sleep(pollInterval);
						
							// Throw in a random radio poll if needed
							if(randomPollingEnabled)
							{
								// randomRadioID is a byte, so it wraps from 255 back to 0 and
								// walks every address whose top two bytes are 255.
								theParser.sendF8Packet(DiagParser.addressBytesToInt(255, 255, randomRadioID++), Radio.MODEM_MODE);
								Thread.Sleep(pollInterval);
							}
						}
						// The rate is timed from the end of the cycle, so a cycle of N radios at
						// pollInterval 100 takes at least N*100 ms more than pollRate.
						lastPollSent = DateTime.Now;
					}

					if(randomPollingEnabled)
					{
						theParser.sendF8Packet(DiagParser.addressBytesToInt(255, 255, randomRadioID++), Radio.MODEM_MODE);
						Thread.Sleep(pollInterval);
					}
				}
				else
				{
					if(focusedRadioID != -1)
					{
						// A focused radio not yet in resultsMap is polled at 0xd80, as in a cycle.
						tempEep = resultsMap.Contains(focusedRadioID) ? ((Radio)resultsMap[focusedRadioID]).NextAddressToPoll : Radio.MODEM_MODE;
						theParser.sendF8Packet(focusedRadioID, tempEep);
						if(debug){Console.WriteLine("Polling: {0}  with EEPROM: {1}", focusedRadioID, tempEep.ToString("x"));}

						// Focused polling sends once every pollInterval + 100 ms, for example
						// every 200 ms at the default pollInterval.
						Thread.Sleep(pollInterval + 100);
					}
					else
					{
						if(debug){Console.WriteLine("Diag Poller in Focused Mode without valid radio ID");}
						Thread.Sleep(100);
					}
				}
			}//end while
		}
	}//end of class
}
