/*
 * Declares one query that returns the profile folder as a string, with no success flag or result
 * code.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ui
{
    [Interface( Id = 2697702180U)]
    public interface IWebViewInformationProvider : IUnknownInterface, IDisposable
    {
        string GetProfileFolder();
    }
}
