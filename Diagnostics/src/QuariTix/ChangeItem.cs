/*
 * Holds a name with either an int or a double value. Each constructor sets only one of the two, so
 * the other reads as zero.
 */
namespace QuariTix
{
	using System.Windows.Forms;

	public class ChangeItem
	{
		#region Private Members
		string _name;
		double _doubleValue;
		int _intValue;
		#endregion

		#region Constructor/Destructor
		public ChangeItem(string name, int intValue)
		{
			_name = name;
			_intValue = intValue;
		}

		public ChangeItem(string name, double doubleValue)
		{
			_name = name;
			_doubleValue = doubleValue;
		}
		#endregion

		#region Public Methods
		public string Name
		{
			get
			{
				return _name;
			}
		}

		public int IntValue
		{
			get
			{
				return _intValue;
			}
		}


		public double DoubleValue
		{
			get
			{
				return _doubleValue;
			}
		}

		/// <summary>
		/// Returns just the name, so a text rendering of the item shows no value.
		/// </summary>
		public override string ToString()
		{
			return _name;
		}
		#endregion
	}
}
