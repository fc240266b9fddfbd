namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	using System;

	/// <summary>
	/// The fields of the Wi-Fi protection state record (Types.cs holds its constructors and Equals):
	/// the state and the reason it was set, read from the native record.
	/// </summary>
	public unsafe partial class WiFiProtectionState
	{
		public WifiProtectionState State
		{
			get
			{
				WifiProtectionState result = (WifiProtectionState)v()->State;
				GC.KeepAlive(this);
				return result;
			}
		}

		public WifiProtectionStateReason Reason
		{
			get
			{
				WifiProtectionStateReason result = (WifiProtectionStateReason)v()->Reason;
				GC.KeepAlive(this);
				return result;
			}
		}
	}
}
