/*
 * Reads the feature status and the port status as out values, each with its own ResultCode;
 * IKdoStatusEvents announces changes to both.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
	[Interface(Id = 0x2EBC5F2A)]
	public interface IKdoStatusTracker : IUnknownInterface, IDisposable
	{
		ResultCode GetFeatureStatus(out NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.KdoFeatureStatus status);

		ResultCode GetPortStatus(out NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater.KdoPortStatus status);
	}
}
