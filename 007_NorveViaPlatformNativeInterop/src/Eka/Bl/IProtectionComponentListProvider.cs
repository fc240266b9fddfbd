/*
 * Returns the names of protection components as a list of strings, with no success flag or result
 * code.
 */
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [Interface(Id = 2206491079)]
    public interface IProtectionComponentListProvider : IUnknownInterface, System.IDisposable
    {
        IList<string> GetProtectionComponentList();
    }
}
