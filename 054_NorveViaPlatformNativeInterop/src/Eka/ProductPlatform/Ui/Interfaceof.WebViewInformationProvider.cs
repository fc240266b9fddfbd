using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core.Eka;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui
{
    /// <summary>
    /// Gives the folder used as the web view profile.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.Interface(Id = 2697702180u)]
    public interface IWebViewInformationProvider: NorveVia.UI.Core.Eka.IUnknownInterface, System.IDisposable
    {
        string GetProfileFolder();
    }
}
