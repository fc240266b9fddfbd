/*
 * A single check that takes no arguments; its whole answer is the returned result code.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde
	{
		[InterfaceAttribute(Id = 3832158860u)]
		public interface IKisLicenseStatusChecker: IUnknownInterface, IDisposable
		{
			ResultCode IsSuitableForKsde();
		}
	}
}
