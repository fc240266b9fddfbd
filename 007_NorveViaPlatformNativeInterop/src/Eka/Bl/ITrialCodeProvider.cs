/*
 * Adds to IDefaultCodeInfoProvider two calls keyed by a product type string: reading a trial or
 * embedded code through ref, and clearing the trial code.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 0x5e1bd2d0)]
    public interface ITrialCodeProvider : IUnknownInterface, IDefaultCodeInfoProvider, IDisposable
    {
        ResultCode GetTrialOrEmbeddedCode(string productType, ref string code);
        ResultCode ClearTrialCode(string productType);
    }
}
