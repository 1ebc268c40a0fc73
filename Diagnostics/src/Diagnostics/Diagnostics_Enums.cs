/*
 * Holds one process-wide static Hashtable and the Serial-or-IP connection mode choice.
 */
using System.Collections;

internal class SharedLookup
{
	internal static Hashtable Table = new Hashtable();
}

namespace Diagnostics
{
	public enum ConnectionMode
	{
		Serial,
		IP
	};

}
