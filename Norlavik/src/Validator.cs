using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace Norlavik
{
	/// <summary>
	/// Class for validating user entries.
	/// </summary>
	public class Validator
	{
		public Validator()
		{
		}

		#region Private Methods

		/// <summary>
		/// Used to color the control if it is invalid or not
		/// </summary>
		private static void ColorText(TextBox txtbox, bool isValid) 
		{
			// Valid entries get the system text colour back, so a previously red box resets once
			// corrected.
			if (isValid == true) 
			{
				txtbox.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			else 
			{
				txtbox.ForeColor = System.Drawing.Color.Red;
			}

		}
		#endregion

		#region Public Methods

		/// <summary>
		/// Used for validating a port number from 1 to 65535
		/// </summary>
		public static bool IsValidIPPort(TextBox txtbox) 
		{
			bool isvalid = true;
			//port must be an integer
			int port = 0;
			try
			{
				// Convert.ToInt32 throws on non-numeric text or text outside int range; either
				// makes the entry invalid. Empty text also throws.
				port = Convert.ToInt32(txtbox.Text);
			}
			catch
			{
				isvalid = false;
			}
			//port must range between 1 to 65535
			if (isvalid == true) 
			{
				if ((port < 1) || (port > 65535)) 
				{
					isvalid = false;
				}
			}

			//color the text
			ColorText(txtbox, isvalid);
			return isvalid;
		}

		/// <summary>
		/// Used for validating an e-mail address using regular expressions
		/// </summary>
		public static bool IsValidEmailAddress(TextBox txtbox) 
		{
			// The address must match in full because of the anchors below. The domain ends in a
			// 2-4 letter suffix or 1-3 digits, optionally closed by ']' after a bracketed numeric
			// form.
			string patternStrict = @"([a-zA-Z0-9_\-\.]+)@((\[[0-9]{1,3}" + @"\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([a-zA-Z0-9\-]+\.)+))" + @"([a-zA-Z]{2,4}|[0-9]{1,3})(\]?)";
			Regex reStrict = new Regex("^" + patternStrict + "$");
			bool isValid = reStrict.IsMatch(txtbox.Text);

			//color the text
			ColorText(txtbox, isValid);
			return isValid;
		}

		/// <summary>
		/// Used to validate that the given text is an ip address
		/// </summary>
		public static bool IsValidIPAddress(TextBox txtbox) 
		{
			// Each octet alternative allows 0-255, e.g. 25[0-5] covers 250-255, 2[0-4]\d covers
			// 200-249, and 1?\d{1,2} covers 0-199, including leading zeros like 09.
			string ipPattern = @"((25[0-5]|2[0-4]\d|1?\d{1,2})\.){3}(25[0-5]|2[0-4]\d|1?\d{1,2})";
			Regex reStrict = new Regex("^" + ipPattern + "$");
			bool isValid = reStrict.IsMatch(txtbox.Text);

			//color the text
			ColorText(txtbox, isValid);
			return isValid;
		}

		/// <summary>
		/// Used to validate that a text-box is a positive integer
		/// </summary>
		public static bool IsValidIntPositive(TextBox txtbox) 
		{
			bool isValid = false;
			try 
			{
				int number = Convert.ToInt32(txtbox.Text);

				// Zero is rejected; only values of 1 or more pass.
				if (number > 0) 
				{
					isValid = true;
				}
				else 
				{
					isValid = false;
				}
			}
			catch 
			{
				isValid = false;
			}

			//color the text
			ColorText(txtbox, isValid);
			return isValid;
		}

		/// <summary>
		/// Used to validate that a text-box is an integer within a range of values
		/// </summary>
		/// <param name="txtbox">TextBox to validate</param>
		/// <param name="lowValue">Lower range value</param>
		/// <param name="highValue">High range value</param>
		/// <returns>Returns true if valid</returns>
		public static bool IsValidIntRange(TextBox txtbox, int lowValue, int highValue) 
		{
			bool isValid = false;
			try 
			{
				int number = Convert.ToInt32(txtbox.Text);

				// Both bounds are inclusive; if lowValue exceeds highValue, nothing is valid.
				if (number >= lowValue && number <= highValue) 
				{
					isValid = true;
				}
				else 
				{
					isValid = false;
				}
			}
			catch 
			{
				isValid = false;
			}

			//color the text
			ColorText(txtbox, isValid);
			return isValid;
		}

		/// <summary>
		/// Used to validate that a text-box is a double within a range of values
		/// </summary>
		/// <param name="txtbox">TextBox to validate</param>
		/// <param name="lowValue">Lower range value</param>
		/// <param name="highValue">High range value</param>
		/// <returns>Returns true if valid</returns>
		public static bool IsValidDoubleRange(TextBox txtbox, double lowValue, double highValue) 
		{
			bool isValid = false;
			try 
			{
				double number = Convert.ToDouble(txtbox.Text);

				if (number >= lowValue && number <= highValue) 
				{
					isValid = true;
				}
				else 
				{
					isValid = false;
				}
			}
			catch 
			{
				isValid = false;
			}

			//color the text
			ColorText(txtbox, isValid);
			return isValid;
		}
		#endregion
	}
}
