/*
 * Sending runs in two steps. The checker, asked with a stream id, returns a sender through an out
 * parameter. That sender then checks substreams and sends either an EkaStruct or a raw byte list
 * tagged with a numeric type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksn.Statistics
	{
		[InterfaceAttribute(Id = 4032846874u)]
		public interface IStatisticsSendChecker: IUnknownInterface, IDisposable
		{
			ResultCode NeedToSend(string streamId, out IStatisticsSender sender);
		}
		[InterfaceAttribute(Id = 155171731u)]
		public interface IStatisticsSender: IUnknownInterface, IDisposable
		{
			[return:MarshalAs(UnmanagedType.U1)]
			bool NeedToSend(string substreamId);
			[return:MarshalAs(UnmanagedType.U1)]
			bool Send(EkaStruct statistics);
			[return:MarshalAs(UnmanagedType.U1)]
			bool SendAsBlob(IList<byte> statistics, UInt32 statisticsType);
		}
	}
}
