using System;
using System.IO;

namespace QuariTix
{
	/// <summary>
	/// Writes radio readings or alerts as comma-separated lines to a text file named after the
	/// local time the logger was created. The header row always matches the columns that the Log
	/// overload for its mode writes.
	/// </summary>
	public class DiagFileLogger
	{
		public const int MODE_ALERTS = 10;
		public const int MODE_DIAGNOSTICS = 20;

		private int _loggingMode;

		private string _fileName;

		private string _path;

		private StreamWriter _logger;

		private bool _logging = false;

	    /// <summary>
	    /// Diagnostics Logging Mode Constructor
	    /// </summary>
	    /// <param name="path"></param>
	    /// <param name="point"></param>
	    public DiagFileLogger(string path, DiagLogData point) 
		{
            _loggingMode = MODE_DIAGNOSTICS;
            
            DateTime now = DateTime.Now;
            // Example: 3 Jul 2009 at 14:05:09 gives "NorlavikDiagLog-07032009-140509.txt". Two
            // loggers created in the same second get the same name, and the second one overwrites
            // the first.
            _fileName = "NorlavikDiagLog-" + now.Month.ToString("00") + now.Day.ToString("00") +
                now.Year  + "-" + 
                now.Hour.ToString("00") + 
                now.Minute.ToString("00") +  
                now.Second.ToString("00")  +
                ".txt";
		    _path = path;
				
			try
			{
				if (path != null)
				{
					// The path is joined with a backslash, so it should not end with one. A null
					// path writes into the current working directory.
					_logger = new StreamWriter(_path + "\\" + _fileName);
				}
				else
				{
					_logger = new StreamWriter(_fileName);
				}
				// Each row goes to the file as it is written, so none is lost when the logger is
				// never shut down.
				_logger.AutoFlush = true;

				_logger.WriteLine(
					"TimeStamp,ID,RadioName,InSignal,InNoise,InMargin,DecodeSuccess,Voltage,Temperature");
				// The header is written before _logging is set. If opening or writing fails, the
				// exception is swallowed, _logging stays false, and every later Log call does
				// nothing.
				_logging = true;

				// The record passed to this constructor becomes the first data row, under the
				// header.
				Log(point);
			}
			catch (Exception e)
			{

			}
		}

        /// <summary>
        /// Alerts Logging Mode Constructor
        /// </summary>
        /// <param name="path"></param>
        /// <param name="point"></param>
        public DiagFileLogger(string path, DiagAlertLogEntry point) 
        {
            _loggingMode = MODE_ALERTS;
            
            DateTime now = DateTime.Now;
            _fileName = "NorlavikDiagAlertsLog-" + now.Month.ToString("00") + now.Day.ToString("00") +
                now.Year  + "-" + 
                now.Hour.ToString("00") + 
                now.Minute.ToString("00") +  
                now.Second.ToString("00")  +
                ".txt"; 
            _path = path;
				
            try
            {
                if (path != null)
                {
                    _logger = new StreamWriter(_path + "\\" + _fileName);
                }
                else
                {
                    _logger = new StreamWriter(_fileName);
                }
                _logger.AutoFlush = true;

                _logger.WriteLine(
                    "TimeStamp,ID,RadioName,AlertType,AlertMessage");
                _logging = true;

                Log(point);
            }
            catch (Exception e)
            {

            }
        }

        /// <summary>
        /// Master Diagnostic Logging Mode Constructor
        /// </summary>
        /// <param name="path"></param>
        /// <param name="mode"></param>
		public DiagFileLogger(string path, int mode) 
		{
			_loggingMode = mode;

			DateTime now = DateTime.Now;

			// Any mode other than the two constants leaves _fileName null. The writer is then not
			// created, and the logger stays disabled.
			if (mode == MODE_ALERTS)
			{
				_fileName = "NorlavikDiagAlertsLog-" + now.Month.ToString("00") + now.Day.ToString("00") +
					now.Year  + "-" + 
					now.Hour.ToString("00") + 
					now.Minute.ToString("00") +  
					now.Second.ToString("00")  +
					".txt"; 
			}
			else if (mode == MODE_DIAGNOSTICS)
			{
				_fileName = "NorlavikDiagLog-" + now.Month.ToString("00") + now.Day.ToString("00") +
					now.Year  + "-" + 
					now.Hour.ToString("00") + 
					now.Minute.ToString("00") +  
					now.Second.ToString("00")  +
					".txt";
			}

			_path = path;
				
			try
			{
				if (path != null)
				{
					_logger = new StreamWriter(_path + "\\" + _fileName);
				}
				else
				{
					_logger = new StreamWriter(_fileName);
				}
				_logger.AutoFlush = true;

				if (mode == MODE_ALERTS)
				{
					_logger.WriteLine(
						"TimeStamp,ID,RadioName,AlertType,AlertMessage");
				}
				else if  (mode == MODE_DIAGNOSTICS)
				{
					_logger.WriteLine(
						"TimeStamp,ID,RadioName,InSignal,InNoise,InMargin,DecodeSuccess,Voltage,Temperature");
				}
			
				_logging = true;
			}
			catch (Exception e)
			{

			}
		}

		/// <summary>
		/// The finalizer closes the writer only while logging is enabled. Setting Enabled to false
		/// or calling Shutdown skips the close here. The file stream may have been finalized
		/// first; its rows are already written, so a close that fails then is ignored.
		/// </summary>
		~DiagFileLogger()
		{
			if (_logging)
			{
				try
				{
					_logger.Close();
				}
				catch (ObjectDisposedException)
				{
				}
			}
		}


		public void Log(DiagLogData point)
		{
			if (_logging)
			{
				// The DateTime is written in the current culture's default format. A culture that
				// puts commas in dates or decimals would shift the CSV columns.
				_logger.Write(point.TimeStamp);
				_logger.Write("," + point.ID.ToString());
				_logger.Write("," + point.Name);
				_logger.Write("," + point.InSignal.ToString());
				_logger.Write("," + point.InNoise.ToString());
				_logger.Write("," + point.InMargin.ToString());
				_logger.Write("," + point.Decode.ToString());
				// The ".0" format keeps one decimal and drops the leading zero, so 0.45 is written
				// as ".5".
				_logger.Write("," + point.Voltage.ToString(".0"));
				_logger.WriteLine("," + point.Temperature.ToString(".0"));
			}
		}

        public void Log(DiagAlertLogEntry point)
        {
            if (_logging)
            {
                _logger.Write(point.TimeStamp);
                _logger.Write("," + point.ID.ToString());
                // The name and message are written without quoting, so a comma inside either one
                // adds extra columns to that row.
                _logger.Write("," + point.Name);
                _logger.Write("," + point.AlertTypeString);
                _logger.WriteLine("," + point.Message);
            }
        }


        public bool Enabled
        {
            get
            {
                return _logging;
            }
            // Setting this to true after a failed open would make Log write to a null writer.
            set
            {
                _logging = value;
            }
        }

        public void Shutdown()
        {
            if (_logger != null)
            {
                // Logging is turned off before the close, so later Log calls skip the closed
                // writer instead of throwing.
                _logging = false;

                _logger.Close();
            }
        }

		public int Mode
		{
			get { return _loggingMode;}
		}


	}
}
