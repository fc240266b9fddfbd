/*
 * Interface that maps a parameter name to a string value through its single Resolve method.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeServices;
namespace NorveVia.Platform.NativeInterop.Eka.LocalizationManager
{
    [NorveVia.Platform.NativeInterop.Details.Interface(Id=1461614925)]
    public interface IParamResolver : IUnknownInterface, IDisposable
    {
        string Resolve(string paramName);
    }
}
