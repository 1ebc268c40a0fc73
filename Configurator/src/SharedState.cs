/// <summary>
/// Holds one process-wide Hashtable, reachable through a static field.
/// </summary>
internal class SharedState
{
	internal static System.Collections.Hashtable Entries;
}
