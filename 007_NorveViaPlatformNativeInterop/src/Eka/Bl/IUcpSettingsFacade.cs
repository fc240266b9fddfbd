/*
 * GetActualSettings takes settings by ref, so the caller must pass an already assigned variable,
 * which the call can then update.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
	[Interface(Id = 0xDCA0E591)]
	public interface IUcpSettingsFacade : IUnknownInterface, IDisposable
	{
		ResultCode GetActualSettings(ref NorveVia.Platform.NativeInterop.Eka.Bl.UcpFacadeSettings settings);
	}
}
