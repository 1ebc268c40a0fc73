using System;
using System.Threading;


namespace QuariTix
{
	/// <summary>
	/// The EEprom Changer changes the EEProm byte value based on the ID and the EEPROM
	/// Address.   It performs the sequence of steps to make sure the value was received and
	/// written into the EEPROM.  The 'successfull state' is returned to the calling form
	/// after the procedure ends.  If the EEProm change fails, the state is returned as
	/// a failure.   We should withold polling for changing EEPROM for changing EEPROM - because
	/// an F8packet with wrong EEPROM could disrupt the change to the EEPROM.
	/// 
	/// The EepromChanger class is started on a independent thread and then ends when Success or 
	/// Failure occurs.
	/// </summary>
	/// 
	/// Modified to do allow for Multiple changes in one EEprom
	/// changeMode - mode to be executed in, single, multiple

	public class EepromChanger
	{
		// State Constants 
		public const int STATE_INITIAL = 0;
		/// <summary>
		/// These values only need to differ from each other; the gaps between them have no meaning.
		/// </summary>
		private const int STATE_FIRST_F8_POLL = 1;
		private const int STATE_FIRST_F8F2_RESPONSE = 5;
		private const int STATE_F9_SENT = 15;
		private const int STATE_F9F3_RESPONSE = 20;
		private const int STATE_FA_SENT = 30;
		private const int STATE_SECOND_F8_POLL = 35;
		private const int STATE_SECOND_F8F2_RESPONSE = 40;
		public const int STATE_FINAL_SUCCESS = 45;
		public const int STATE_FINAL_FAIL = 50;
		public const int STATE_ERROR = 99;
		

		/// <summary>
		/// Callers see this from the moment the worker thread starts until a final state is stored.
		/// </summary>
		public const int STATE_CHANGE_PENDING = 70;


		// Constants 
		private const int MODE_SINGLE_CHANGE = 10;
		private const int MODE_MULTIPLE_CHANGE = 20;
		private const int INITIAL_F8F2_TIMEOUT = 5000;
		private const int F9F3_RESPONSE_TIMEOUT = 5000;
		private const int	FA_WAITTIME = 5000;
		private const int FINAL_F8F2_TIMEOUT = 10000;
		/// <summary>
		/// Gives any F8 poll already sent time to be answered before the exchange starts, so that
		/// its reply is not taken for the first response.
		/// </summary>
		private const int POLLER_PAUSE_WAIT = 2000;
		private const int FA_REPEAT_COUNT = 5;
		private const int FINAL_F8_POLL_COUNT = 5;


		private int _eepromAddress;
		private byte _eepromValue;
		private int _radioID;
		private DiagPoller _thePoller;
		private DiagParser _theParser;
		private DateTime _timeoutStartTime;
		private int _changeState;
		private int _externalChangeState;
		private int _changeMode;
		private ChangeQueueItem[] _changeQueue;


		
		private Thread _changeThread;
		private bool debug = false;

		private delegate void newF8EventHandlerLocal(object sender, PacketEventArgs e);
		private delegate void newF3EventHandlerLocal(object sender, PacketEventArgs e);
		private delegate void newF9EventHandlerLocal(object sender, PacketEventArgs e);
		private delegate void newF2EventHandlerLocal(object sender, PacketEventArgs e);

		public EepromChanger(DiagParser theParser, DiagPoller thePoller, int radioID, int eepromAddress, byte eepromValue)
		{
			_externalChangeState = STATE_INITIAL;
			_changeMode = MODE_SINGLE_CHANGE;
			_thePoller = thePoller;
			_theParser = theParser;
			_eepromAddress = eepromAddress;
			_eepromValue = eepromValue;
			_radioID = radioID;

			if(debug)
				Console.WriteLine("EEpromChanger: Startup ID: {0}, Address: {1}, Value: {2}", _radioID, _eepromAddress, _eepromValue);


			// If any check fails, no thread is started and State stays STATE_INITIAL.
			if(_thePoller != null && _theParser != null && _theParser.isRunning && validAddress(_eepromAddress))
			{
				// create the thread
				_changeThread = new Thread(new ThreadStart(doChange));
				if(debug)Console.WriteLine("EEpromChanger about to start thread.");
				_externalChangeState = STATE_CHANGE_PENDING;
				_changeThread.Start();

			}
		
		}

		public EepromChanger(DiagParser theParser, DiagPoller thePoller, ChangeQueueItem[] changeQueue)
		{
			_externalChangeState = STATE_INITIAL;
			_changeMode = MODE_MULTIPLE_CHANGE;
			_thePoller = thePoller;
			_theParser = theParser;
			_changeQueue = changeQueue;

			// An empty queue fails straight away and no thread is started.
			if(_changeQueue.Length == 0)
			{
				_externalChangeState = STATE_FINAL_FAIL;
				return;
			}

			// _eepromAddress has not been set yet here, so the check uses its default value of 0.
			if(_thePoller != null && _theParser != null && _theParser.isRunning && validAddress(_eepromAddress))
			{
				// create the thread
				_changeThread = new Thread(new ThreadStart(doMultipleChange));
				if(debug)Console.WriteLine("EEpromChanger about to start Multiple Change thread.");
				_externalChangeState = STATE_CHANGE_PENDING;
				_changeThread.Start();

			}
		
		}

		private void doChange()
		{
			// In multiple mode doMultipleChange pauses and resumes the poller once around the
			// whole batch.
			if(_changeMode == MODE_SINGLE_CHANGE)
			{
				//Wait so that any polling is done and pause the poller
				_thePoller.Paused = true;
				Thread.Sleep(POLLER_PAUSE_WAIT);
			}

			// Attach the delegates for Eeprom change
			_theParser.f8Event += new newF8EventHandler(f8Handler);
			_theParser.f3Event += new newF3EventHandler(f3Handler);
			_theParser.f9Event += new newF9EventHandler(f9Handler);
			_theParser.f2Event += new newF2EventHandler(f2Handler);

			// Put process on thread and wait for response from the Radio in a loop, with timeouts.
			_changeState = STATE_INITIAL;

			_changeState = STATE_FIRST_F8_POLL;
			if(debug)Console.WriteLine("EEpromChanger: About to send First F8 Packet");
			_theParser.sendF8Packet(_radioID, _eepromAddress);

			// Loop and wait for answer
			_timeoutStartTime = DateTime.Now;
			// STATE_ERROR set by a handler doesn't end this wait early, so a mismatched reply uses
			// up the whole timeout.
			while(_changeState != STATE_FIRST_F8F2_RESPONSE && DateTime.Now.Subtract(_timeoutStartTime).TotalMilliseconds < INITIAL_F8F2_TIMEOUT)
			{
				Thread.Sleep(100);
			}

			if(_changeState == STATE_FIRST_F8F2_RESPONSE)
			{
				// Send F9Packet
				_changeState = STATE_F9_SENT;
				if(debug)Console.WriteLine("EEpromChanger: About to send F9 Packet");
				_theParser.sendF9Packet(_radioID, _eepromValue);
				
				// Loop for response with timeout
				_timeoutStartTime = DateTime.Now;
				while(_changeState != STATE_F9F3_RESPONSE && DateTime.Now.Subtract(_timeoutStartTime).TotalMilliseconds < F9F3_RESPONSE_TIMEOUT)
				{
					Thread.Sleep(100);
				}

				// got response state?? no - response timeout - Failure
				if(_changeState == STATE_F9F3_RESPONSE)
				{
					_changeState = STATE_FA_SENT;
					
					// FA is sent FA_REPEAT_COUNT times, 100 ms apart, with no reply expected.
					for(int i = 0; i < FA_REPEAT_COUNT; i++)
					{
						// Send FA
						_theParser.sendFAPacket(_radioID, _eepromAddress);
						if(debug)Console.WriteLine("EEpromChanger: Sending FA Packet #{0}", i);
						Thread.Sleep(100);
					}
					// The final timeout starts here, so the 5000 ms wait and the repeated F8 sends
					// count against FINAL_F8F2_TIMEOUT of 10000 ms.
					_timeoutStartTime = DateTime.Now;
					// Wait specified amount of time and then send F8 again.
					Thread.Sleep(FA_WAITTIME);

					// The state must change before the F8 sends, or f8Handler and f2Handler would
					// ignore the replies.
					_changeState = STATE_SECOND_F8_POLL;
					for(int i = 0; i < FINAL_F8_POLL_COUNT; i++)
					{
						_theParser.sendF8Packet(_radioID, _eepromAddress);
						Thread.Sleep(100);
					}

					while(_changeState != STATE_SECOND_F8F2_RESPONSE && DateTime.Now.Subtract(_timeoutStartTime).TotalMilliseconds < FINAL_F8F2_TIMEOUT)
					{
						Thread.Sleep(100);

					}

					// Got to second response?  or timeout?
					if(_changeState == STATE_SECOND_F8F2_RESPONSE)
					{
						// Got to end - success
						if(debug)Console.WriteLine("EEpromChanger: About to set Final Success");
						_changeState = STATE_FINAL_SUCCESS;
					}
					else
					{
						// Failure to get response on this one
						if(debug)Console.WriteLine("EEpromChanger: Got to Final Fail State");
						_changeState = STATE_FINAL_FAIL;
					}
				}
				else
				{
					// Got Response Timeout - Failure
					if(debug)Console.WriteLine("EEpromChanger: Got to F9F3 Reponse timeout - process failed");
					_changeState = STATE_FINAL_FAIL;
				}
			}
			else
			{
				// Got Response Timeout - Failure
				if(debug)Console.WriteLine("EEpromChanger: Got to F8F2 Reponse timeout - process failed");
				_changeState = STATE_FINAL_FAIL;
			}
			// Detach the delegates
			_theParser.f8Event -= new newF8EventHandler(f8Handler);
			_theParser.f3Event -= new newF3EventHandler(f3Handler);
			_theParser.f9Event -= new newF9EventHandler(f9Handler);
			_theParser.f2Event -= new newF2EventHandler(f2Handler);

			if(_changeMode == MODE_SINGLE_CHANGE)
			{
				//Turn polling back on
				_thePoller.Paused = false;
				// In multiple mode the result is left to doMultipleChange, so State stays pending
				// between items.
				_externalChangeState = _changeState;
			}
		}

		private void doMultipleChange()
		{
			// Tell the poller to stop polling, wait for any packets being sent to fully shutdown.

			//Wait so that any polling is done and pause the poller
			_thePoller.Paused = true;
			Thread.Sleep(POLLER_PAUSE_WAIT);


			for(int i = 0; i < _changeQueue.Length; i++)
			{
				// Skip the remaining changes once one has failed
				if(_externalChangeState == STATE_CHANGE_PENDING)
				{
					if(debug)Console.WriteLine("About to change ID: {0}  Address: {1}  Value: {2}",_changeQueue[i].ID,_changeQueue[i].EepromAddress, _changeQueue[i].Value);
					// Load up the instance variables to hold for each Eeprom 
					_radioID = _changeQueue[i].ID;
					_eepromAddress = _changeQueue[i].EepromAddress;
					_eepromValue = _changeQueue[i].Value;

					// Call the procedure to change EEPROM
					doChange();

					// Get the state of the work for this Eeprom

					if(_changeState == STATE_FINAL_FAIL)
					{
						// End and set that there was a problem - send back to form
						_externalChangeState = STATE_FINAL_FAIL;
					}
				}

			}

			// if through - Set the final state and then resume polling
			_externalChangeState = _changeState;
			_thePoller.Paused = false;
		}

		

		#region Resonse Delegates

		/// <summary>
		/// F8POLL Response for the EEPROM Change
		/// </summary>
		public void f8Handler(object sender, PacketEventArgs e)
		{
			// Handlers run on the parser's thread and share _changeState with the change thread
			// without locking.
			if(((F8Packet)e.Packet).address == _radioID)
			{
				if(_changeState == STATE_FIRST_F8_POLL) // waiting for the first response.
				{
					// EEProm values must match
					if(((F8Packet)e.Packet).eepromAddress == _eepromAddress)
					{
						if(debug)Console.WriteLine("EEpromChanger: Got to First F8 Response State");
						_changeState = STATE_FIRST_F8F2_RESPONSE;
					}
					else
					{
						_changeState = STATE_ERROR;
						if(debug)Console.WriteLine("EEpromChanger: F8Handler, First F8 Response, EEPROM ADDRESS Did not Match");
					}
				}

				// Here waiting for the second response
				else if(_changeState == STATE_SECOND_F8_POLL)
				{
					
					// EEProm values must match
					if(((F8Packet)e.Packet).eepromAddress == _eepromAddress && ((F8Packet)e.Packet).eepromValue == _eepromValue)
					{
						if(debug)Console.WriteLine("EEpromChanger: Got to SECOND F8 Response State");
						_changeState = STATE_SECOND_F8F2_RESPONSE;
					}
					else
					{
						_changeState = STATE_ERROR;
						if(debug)Console.WriteLine("EEpromChanger: F8Handler, Second F8 Response, EEPROM ADDRESS or VALUE DID NOT MATCH");
					}
				}
			}

			// Do nothing if ID does not match
		}

		/// <summary>
		/// F3 Response to the F9 Packet
		/// </summary>
		public void f3Handler(object sender, PacketEventArgs e)
		{
			// Either an F3 or an F9 reply with the expected address and value moves the exchange
			// on from STATE_F9_SENT.
			if(((F3Packet)e.Packet).address == _radioID && _changeState == STATE_F9_SENT)
			{
				// EEprom Address and value must match
				if(((F3Packet)e.Packet).eepromAddress == _eepromAddress && ((F3Packet)e.Packet).eepromValue == _eepromValue)
				{
					if(debug)Console.WriteLine("EEpromChanger: Got to F3 Response State Success");
					_changeState = STATE_F9F3_RESPONSE;
				}
				else
				{
					if(debug)Console.WriteLine("EEpromChanger: Got to F3 Response State Fail");
					_changeState = STATE_ERROR;
				}

			}
			else
			{
				if(debug)Console.WriteLine("EEpromChanger: Got F3 Response with mismatched ID or wrong State");
			}
		}



		/// <summary>
		/// F9 Response to the F9 Packet
		/// </summary>
		public void f9Handler(object sender, PacketEventArgs e)
		{
			// Handles Events from other Radios
            if(((F9Packet)e.Packet).address == _radioID && _changeState == STATE_F9_SENT)
			{
				// EEprom Address and value must match
				if(((F9Packet)e.Packet).eepromAddress == _eepromAddress && ((F9Packet)e.Packet).eepromValue == _eepromValue)
				{
					if(debug)Console.WriteLine("EEpromChanger: Got to F9 Response State Success");
                    _changeState = STATE_F9F3_RESPONSE;
				}
				else
				{
					if(debug)Console.WriteLine("EEpromChanger: Got to F9 Response State Fail");
					_changeState = STATE_ERROR;
				}
				
			}
		}

		/// <summary>
		/// F2 Response to the F8 Poll
		/// </summary>
		public void f2Handler(object sender, PacketEventArgs e)
		{
			if(((F2Packet)e.Packet).address == _radioID)
			{
				if(_changeState == STATE_FIRST_F8_POLL) // waiting for the first response.
				{
					// EEProm values must match
					if(((F2Packet)e.Packet).eepromAddress == _eepromAddress)
					{
						if(debug)Console.WriteLine("EEpromChanger: Got to First F2 Response State");
						_changeState = STATE_FIRST_F8F2_RESPONSE;
					}
					else
						_changeState = STATE_ERROR;
				}
				else if(_changeState == STATE_SECOND_F8_POLL)
				{
					// Eeprom values must match
					if(((F2Packet)e.Packet).eepromAddress == _eepromAddress && ((F2Packet)e.Packet).eepromValue == _eepromValue)
					{
						if(debug)Console.WriteLine("EEpromChanger: Got to SECOND F2 Response State");
						_changeState = STATE_SECOND_F8F2_RESPONSE;
					}
					else
						_changeState = STATE_ERROR;
				}

			}
			// Do nothing if ID does not match
		}

		/// <summary>
		/// Every EEPROM address is currently accepted.
		/// </summary>
		private bool validAddress(int eepromAddress)
		{
			return true;
		}

		#endregion


		#region Properties

		public int State
		{
			get{return _externalChangeState;}
		}

		#endregion

	}
}
