using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>
    /// Locale queries; the supported list can serve to check a value before passing it to
    /// UpdateLocale.
    /// </summary>
    [Interface(Id = 3073684051)]
    public interface IProductLocaleProvider : IUnknownInterface, System.IDisposable
    {
        // Obtains current product locale value
        string GetLocale();

        // Obtains vector of locales the product supports
        IList<string> GetSupportedLocales();

        // Checks whether changing locale is supported
        ResultCode IsAutoChangeLocaleSupported();
    }
}
