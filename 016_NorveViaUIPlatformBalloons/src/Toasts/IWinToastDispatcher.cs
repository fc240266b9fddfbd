using System.Security.Cryptography.X509Certificates;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Operations;
using NorveVia.UI.Core.Toasts;
using NorveVia.UI.Core.Toasts.ToastConstructor.Template;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Platform.Assistances.HostApplicationActivation;
using NorveVia.UI.Platform.Assistances.TimeoutAssistance;
using NorveVia.UI.Platform.Colors;
using NorveVia.UI.Platform.Support;
using NorveVia.UI.Platform.Toasts;
using NorveVia.UI.Platform.WinToast;
using NorveVia.UI.Platform.WinToast.Wrapper;

namespace NorveVia.UI.Platform.Balloons.Toasts
{
	/// <summary>
	/// Declares the operations that put XML toast data on screen, refresh it, and take it down. All
	/// three take the same XmlPayloadToastDataBase type. Showing and updating both hand back an
	/// IToastController for the resulting toast, while removal returns nothing.
	/// </summary>
	public interface IWinToastDispatcher
	{
		IToastController ShowToast(XmlPayloadToastDataBase toastData);

		IToastController UpdateToast(XmlPayloadToastDataBase toastData);

		void RemoveToast(XmlPayloadToastDataBase toastData);
	}
}
