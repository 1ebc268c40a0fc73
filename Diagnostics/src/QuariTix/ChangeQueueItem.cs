/*
 * Read-only record of an id, an EEPROM address and one byte value, all fixed by the constructor.
 */
namespace QuariTix
{
	using System.Windows.Forms;

	public class ChangeQueueItem
	{
		#region Private Members
		int _id;
		int _eepromAddress;
		byte _value;
		#endregion

		#region Constructor/Destructor
		/// <summary>
		/// Any value wider than a byte must be narrowed by the caller before construction.
		/// </summary>
		public ChangeQueueItem(int id, int address, byte newValue)
		{
			_id = id;
			_eepromAddress = address;
			_value = newValue;
		}
		#endregion

		#region Public Properites
		public int ID
		{
			get
			{
				return _id;
			}
		}

		public int EepromAddress
		{
			get
			{
				return _eepromAddress;
			}
		}

		public byte Value
		{
			get
			{
				return _value;
			}
		}
		#endregion
	}
}
