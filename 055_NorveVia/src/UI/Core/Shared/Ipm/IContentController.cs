/*
 * Processes notification data together with its content, passed as a native interface.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.UI.Core.Shared.Ipm
{
    public interface IContentController
    {
        void Process(UINotificationData data, IUnknownInterface ipmContent);
    }
}
