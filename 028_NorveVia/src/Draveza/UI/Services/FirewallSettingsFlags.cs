/*
 * Int32 firewall option bits combined with OR; None (0) means no option is set.
 */
using System;

namespace NorveVia.Kis.UI.Services
{
	[Flags]
	public enum FirewallSettingsFlags: Int32
	{
		None = 0x00000,
		FtpTracking = 0x00004,
		DhcpTracking = 0x00008,
		DenyIfCantAsk = 0x00040,
		NotShutDown = 0x00080
	}
}
