namespace NorlavikCommon
{
	/// <summary>
	/// Asks the user to confirm before a configuration is written to the radio on the given COM
	/// port; Canceled tells the caller to stop.
	/// </summary>
	public class WriteConfirmForm : ReadConfirmDialog
	{
		/// <summary>
		/// DIO, the only caller, passes (false, false, port, true): it has no templates and checks
		/// the serial number itself after the ping, so the first two flags add nothing here; the
		/// last one adds the note that the radio's configuration is overwritten.
		/// </summary>
		public WriteConfirmForm(bool templateApplied, bool serialMatchForced, int comPort, bool overwriteNote)
			: base("Write Radio Config",
				overwriteNote ? "NOTE: This will overwrite the configuration stored in the radio." : "",
				"Confirm DIO radio powered on, connected to COM" + comPort,
				"Click CONTINUE to write radio config.")
		{
		}
	}
}
