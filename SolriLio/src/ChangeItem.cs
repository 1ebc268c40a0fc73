/*
 * Holds a name paired with either an int or a double; the value the chosen constructor does not
 * set stays zero, and ToString shows only the name.
 */
namespace SolriLio
{
	public class ChangeItem
	{
		string _name;
		double _doubleValue;
		int _intValue;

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
		public string Name{get{return _name;}}
		public int IntValue{get{return _intValue;}}
		public double DoubleValue{get{return _doubleValue;}}
		public override string ToString()
		{
			return _name;		}
	}
}
