/*
 * Proxy exposing a native object as ILocalizationService. Its only member, CultureChanged, throws
 * the exception from NativeObjectCall.Absent() instead of returning a bool.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Localization
{
    using eka.types;
    using NorveVia.Platform.NativeInterop.Details;

    internal class LocalizationServiceProxy : BaseProxy, ILocalizationService
    {
        internal unsafe LocalizationServiceProxy(eka.IObject* @object, eka.IServiceLocator* serviceLocator)
            : base(@object, serviceLocator)
        {
        }

        bool ILocalizationService.CultureChanged(string culture) => throw NativeObjectCall.Absent();
    }
}
