/*
 * Defines the Licensing-level Tier and LicenseType enums and a signed-binding requester. Its
 * PerformRequest takes UserLicenseSignedBindingParams and an IUserLicenseSignedBindingCallback,
 * and returns an IAsyncOperationController.
 */
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;

using System;
using System.Runtime.CompilerServices;

using NorveVia.UI.Framework.Eka.NativeServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    /// <summary>
    /// Personal is 0, so an unset Tier reads as Personal.
    /// </summary>
    public enum Tier : uint
    {
        Personal = 0,
        Family = 1,
        Free = 2,
    }

    /// <summary>
    /// No member is 0, so default(LicenseType) has no name. The shared names carry the same numbers
    /// as GetLicenseByActivationCode.LicenseType, except that 7 is SubscriptionProtection here.
    /// </summary>
    public enum LicenseType : uint
    {
        Commercial = 1,
        Beta = 2,
        Trial = 3,
        Subscription = 6,
        SubscriptionProtection = 7,
        Free = 8,
    }
}

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
    [Interface(
        Id = 3370719787u
    )]
    public interface IUserLicenseSignedBindingRequester : IUnknownInterface, IDisposable
    {
        IAsyncOperationController PerformRequest(
            UserLicenseSignedBindingParams @params,
            IUserLicenseSignedBindingCallback callback);
    }
}
