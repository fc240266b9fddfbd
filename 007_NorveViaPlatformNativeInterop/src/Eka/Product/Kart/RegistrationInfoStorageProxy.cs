/*
 * Exposes IRegistrationInfoStorage over a native object and service locator handed to BaseProxy.
 * Each of its three members throws the exception built by NativeObjectCall.Absent() instead of
 * returning a ResultCode.
 */
#pragma warning disable CA1724
// ReSharper disable PartialTypeWithSinglePart
using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeTypes;
using NorveVia.UI.Framework.Eka.NativeProxies;
using NorveVia.UI.Framework.Eka.NativeStructs;

// Eka namespace aliases
using eka           = global::NativeLayouts;

namespace NorveVia.Platform.NativeInterop.Eka.Product.Kart
{
    namespace Registration
    {
        internal class RegistrationInfoStorageProxy : BaseProxy, IRegistrationInfoStorage
        {
            internal unsafe RegistrationInfoStorageProxy(eka::IObject* @object, eka::IServiceLocator* serviceLocator) : base(@object, serviceLocator) {  }

            /// <summary>
            /// Explicit implementation, callable only through the interface; the out value is never
            /// assigned because the throw comes first.
            /// </summary>
            ResultCode IRegistrationInfoStorage.GetValue(out global::System.Security.SecureString @value) => throw NativeObjectCall.Absent();

            ResultCode IRegistrationInfoStorage.SetValue(global::System.Security.SecureString @value) => throw NativeObjectCall.Absent();

            ResultCode IRegistrationInfoStorage.DeleteValue() => throw NativeObjectCall.Absent();
        }
    }
}
