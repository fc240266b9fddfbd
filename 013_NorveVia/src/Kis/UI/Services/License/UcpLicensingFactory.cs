/*
 * Creates UCP licensing requesters for trial availability and premium-services contacts by passing
 * the UCP client to the native licensing factory. Both are held lazily, so neither is resolved
 * until the first requester is created.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing.TrialAvailability;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.Services.License;

public sealed class UcpLicensingFactory {
    private readonly Lazy<IUcpLicensingFactory> _ucpLicensingFactory;
    private readonly Lazy<IUcpClient> _ucpClient;

    /// <summary>
    /// Only the Lazy wrappers are null-checked here; the factory and client they produce are
    /// created later, on first use.
    /// </summary>
    public UcpLicensingFactory(Lazy<IUcpLicensingFactory> ucpLicensingFactory, Lazy<IUcpClient> ucpClient) {
        Guard.ArgumentIsNotNull(ucpLicensingFactory);
        Guard.ArgumentIsNotNull(ucpClient);
        _ucpLicensingFactory = ucpLicensingFactory;
        _ucpClient = ucpClient;
    }

    public IRequester CreateTrialAvailabilityRequester() {
        return _ucpLicensingFactory.Value.CreateTrialAvailabilityRequester(_ucpClient.Value);
    }
    
    public ILicensePremiumServicesContactsRequester CreateGetLicensePremiumServicesContactsRequester() {
        return _ucpLicensingFactory.Value.CreateGetLicensePremiumServicesContactsRequester(_ucpClient.Value);
    }
}
