#pragma warning disable CA1724
// ReSharper disable PartialTypeWithSinglePart
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeTypes;
using NorveVia.UI.Framework.Eka.NativeProxies;
using NorveVia.UI.Framework.Eka.NativeStructs;

// Eka namespace aliases
using eka           = NorveVia.Platform.NativeInterop.Details.IUnknownInterop;
using eka_wstring_t = NorveVia.UI.Framework.Eka.NativeTypes.String;
using eka_utf8_t    = NorveVia.Platform.NativeInterop.Details.UTF8Manager;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart
{
    namespace Registration
    {
        internal class RegistrationInfoStorageProxy : BaseProxy, IRegistrationInfoStorage
        {
            /// <summary>
            /// Only wraps the native object and service locator. Interface calls are handled
            /// through the base proxy.
            /// </summary>
            internal unsafe RegistrationInfoStorageProxy(eka::IObject* @object, eka::IServiceLocator* serviceLocator) : base(@object, serviceLocator) {  }
        }
    }
}
