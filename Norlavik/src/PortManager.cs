using System;
using SerialNET;
using CodeProject.Dialog;

namespace Norlavik
{
	/// <summary>
	/// Receives the bytes converted from the string the port delivered, after any pause check.
	/// </summary>
	public delegate void ReadEventHandler(byte[] data);

	/// <summary>
	/// Wrapper class for the SerialNET Port component.
	/// </summary>
	public class PortManager
	{
		private Port m_port;
		private bool m_bPaused=false;
		private int m_portNumber;
		private long m_baudRate;

		public event ReadEventHandler OnRead;

		public PortManager()
		{
			License lic=new License();
			lic.LicenseKey="YOUR-SERIALNET-LICENSE-KEY";

			m_port=new Port();
			// Incoming data is routed through DataRead so the pause flag and byte conversion apply
			// before subscribers see it.
			m_port.OnRead+=new SerialNET.OnRead(DataRead);
			m_port.Parent=null;
		}

		/// <summary>
		/// For a PortManager never disposed, the finalizer repeats the Dispose steps and then
		/// blocks the finalizer thread for a second.
		/// </summary>
		~PortManager()
		{
			try 
			{
				if(m_port.Enabled)
					m_port.Enabled=false;
				m_port.Dispose();
				System.Threading.Thread.Sleep(1000); //hang around at least 1000 miliseconds to allow thread dispose to complete
			}
			catch(Exception ex) 
			{
				MsgBox.Show(ex.Message);
			}
		}

		public void Dispose()
		{
			try 
			{
				if(m_port.Enabled)
					m_port.Enabled=false;
				m_port.Dispose();
				// The port is released, so the finalizer has nothing left to do.
				GC.SuppressFinalize(this);
			}
			catch(Exception ex) 
			{
				MsgBox.Show(ex.Message);
			}
		}

		public bool Open(int portNumber, long baudRate, byte[] endTrigger)
		{
			try 
			{
				m_portNumber=portNumber;
				m_baudRate=baudRate;
				m_port.ComPort=portNumber;
				// Convert.ToInt32 throws OverflowException for rates beyond int range; the catch
				// below reports it and Open returns false.
				m_port.BaudRate=Convert.ToInt32(baudRate);
				m_port.EndTrigger=Port.ByteArrayToString(endTrigger);				
				m_port.Enabled=true;
				return true;
			}
			catch(Exception ex) 
			{
				MsgBox.Show(ex.Message);
				return false;
			}
		}

		public void Write(string data)
		{
			// Writes on a closed port are dropped without error.
			if(m_port.Enabled)
			{
				m_port.Write(data);
			}
		}

		public bool IsOpen()
		{
			return m_port.Enabled;
		}

		public bool Close()
		{
			try 
			{
				m_port.Enabled=false;
				return true;
			}
			catch(Exception ex) 
			{
				MsgBox.Show(ex.Message);
				return false;
			}
		}

		private void DataRead(string Data)
		{
			// While paused, received data is discarded, not buffered.
			if(!m_bPaused && Data!=null)
			{
				byte[] result = Port.StringToByteArray(Data);
				if(OnRead!=null)
				{
					OnRead(result);
				}
			}
		}

		#region Property Accessors

		public bool Pause
		{
			get
			{
				return m_bPaused;
			}
			set
			{
				m_bPaused=value;
			}
		}

		public int PortNumber
		{
			get
			{
				return m_portNumber;
			}
		}

		public static byte[] PortList
		{
			get
			{
				return Port.List;
			}
		}

		#endregion
	}
}
