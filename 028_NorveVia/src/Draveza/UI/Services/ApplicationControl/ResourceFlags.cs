/*
 * The low four bits (EnheritedMask 0x0F) hold a kind value, not separate bits: Registry 3 includes
 * File 2's bit, so mask the value and compare; higher bits are independent options.
 */
using System;

namespace NorveVia.Kis.UI.Services.ApplicationControl
{
	[Flags]
	public enum ResourceFlags
	{
		File = 2,
		Registry = 3,
		WebService = 6,
		IpRange = 7,

		EnheritedMask = 0x0000000F,
		Enabled = 0x00000020,
		ResourceView = 0x00000040,
		DisabledEdit = 0x00000200,
		CreatedByUser = 0x00000400,
	}
}
