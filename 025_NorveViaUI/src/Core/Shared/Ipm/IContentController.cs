/*
 * Declares a processor that takes UINotificationData together with an IUnknownInterface content
 * object.
 */
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.UI.Core.Shared.Ipm;

public interface IContentController
{
    void Process(UINotificationData data, IUnknownInterface ipmContent);
}
