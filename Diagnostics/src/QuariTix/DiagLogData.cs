/*
 * Holds one radio reading (signal, noise, margin, voltage, temperature and decode value) together
 * with the time it was created. DiagFileLogger writes one as a single CSV row.
 */
using System;

namespace QuariTix
{
	public class DiagLogData
	{
		private int _id;

		private DateTime _timeStamp;

		private int _inSignal;

		private int _inNoise;

		private int _inMargin;

		private double _voltage;

		private double _temperature;

		private int _decode;

        private string _name;


		/// <summary>
		/// There are no setters, so a reading cannot change once it is built.
		/// </summary>
		public DiagLogData(int id,
                           string name,
						   int inSignal,
						   int inNoise,
						   int inMargin, 
						   double voltage,
						   double temperature,
						   int decode)
		{
			_id = id;
			_inSignal = inSignal;
			_inNoise = inNoise;
			_inMargin = inMargin;
			_voltage = voltage;
			_temperature = temperature;
			_decode = decode;
			// The timestamp is taken here, not passed in, so it records when the reading was
			// packaged.
			_timeStamp = DateTime.Now;
            _name = name;
		}

		public int ID
		{
			get { return _id; }
		}
		
		public DateTime TimeStamp
		{
			get { return _timeStamp; }
		}

		public int InSignal
		{
			get { return _inSignal; }
		}

		public int InNoise
		{
			get { return _inNoise; }
		}

		public int InMargin
		{
			get { return _inMargin; }
		}

		public double Voltage
		{
			get { return _voltage; }
		}

		public double Temperature
		{
			get { return _temperature; }
		}

		public int Decode
		{
			get { return _decode; }
		}

        public string Name 
        {
            get 
            { 
                // A null name reads as an empty string, so the logged CSV row keeps every column.
                if (_name != null)
                {
				    return _name; 
                }
                else
                {
                    return "";
                }
            }
        }
	}
}
