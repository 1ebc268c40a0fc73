/*
 * Read-only record of a byte value tied to an integer address, with a name and a flag; the longer
 * constructor also sets a second flag and a message, which otherwise stay false and null.
 */
namespace SolriLio
{
	public class ConfigValue
	{
		int _address;
		byte _value;
		string _name;
		bool _flag;
		bool _flag2;
		string _message;

		public ConfigValue(int address, byte val, string name, bool flag)
		{
			_address = address;
			_value = val;
			_name = name;
			_flag = flag;
		}

		public ConfigValue(int address, byte val, string name, bool flag, bool flag2, string message)
		{
			_address = address;
			_value = val;
			_name = name;
			_flag = flag;
			_flag2 = flag2;
			_message = message;
		}

		public int Address{get{return _address;}}
		public byte Value{get{return _value;}}
		public string Name{get{return _name;}}
		public bool Flag{get{return _flag;}}
		public bool Flag2{get{return _flag2;}}
		public string Message{get{return _message;}}
	}
}
