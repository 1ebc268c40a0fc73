/*
 * Holds one timestamped sample of four integer readings, taken once through the constructor and
 * read back through get-only properties.
 */
using System;

using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1Chart;

using CodeProject.Dialog;

namespace QuariTix
{
	public class GraphData
	{
		private System.DateTime _timeStamp;
		private int _signalIn;
		private int _noiseIn;
		private int _decode;
		private int _vswr;

		/// <summary>
		/// Stores each argument as given, with no range checks; since no setters exist, an instance
		/// never changes after construction.
		/// </summary>
		public GraphData(System.DateTime timeStamp, int signalIn, int noiseIn,
			int decode, int vswr)
		{
			_timeStamp = timeStamp;
			_signalIn = signalIn;
			_noiseIn = noiseIn;
			_decode = decode;
			_vswr = vswr;
		}
		
		public System.DateTime TimeStamp
		{
			get{return _timeStamp;}
		}
		public int SignalIn
		{
			get{return _signalIn;}
		}
		public int NoiseIn
		{
			get{return _noiseIn;}
		}
		public int Decode
		{
			get{return _decode;}
		}
		public int Vswr
		{
			get{return _vswr;}
		}
	}
}
