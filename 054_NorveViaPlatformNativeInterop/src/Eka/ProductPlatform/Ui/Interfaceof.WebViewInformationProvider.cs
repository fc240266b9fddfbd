/*
 * Declares a provider whose single method returns the web-view profile folder as a string.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2697702180u)]
    public interface IWebViewInformationProvider: NorveVia.UI.Framework.Eka.NativeServices.IUnknownInterface, System.IDisposable
    {
        string GetProfileFolder();
    }
}
