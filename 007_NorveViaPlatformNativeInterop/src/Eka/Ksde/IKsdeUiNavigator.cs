using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka
{
	namespace Ksde
	{
		[InterfaceAttribute(Id = 3557874953u)]
		public interface IKsdeUiNavigator: IUnknownInterface, IDisposable
		{
			ResultCode Navigate(NorveVia.Platform.NativeInterop.Eka.Ksde.InterproductFacade.KsdeNavigationTarget controlId);
		}
	}
}
