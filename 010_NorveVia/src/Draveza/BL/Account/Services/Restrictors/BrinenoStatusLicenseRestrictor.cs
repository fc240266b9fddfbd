/*
 * Answers BRINENO_IS_NOT_REGISTERED by asking the UCP client for its connection status on every
 * call, without caching it and without reading the facade state.
 */
using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Common;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Platform.NativeInterop.Eka.Ucp.Facade;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.BL.Account.Services.Restrictors;

/// <see cref="LicenseRestrictor"/>.
public sealed class BrinenoStatusLicenseRestrictor : LicenseRestrictor
{
    public BrinenoStatusLicenseRestrictor(
        IUcpClient ucpClient)
    {
        _ucpClient = Guard.EnsureArgumentIsNotNull(ucpClient);
    }

    public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
    {
        if (!CanApply(restrictions))
        {
            Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");
        }

        ConnectionStatus connectionStatus = default;
        // The result is false when the status query fails; otherwise it is true if the status
        // counts as registered or as connected.
        return _ucpClient.GetConnectionStatus(ref connectionStatus) && (Utils.IsRegistered(connectionStatus) || Utils.IsConnected(connectionStatus));
    }

    protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.BRINENO_IS_NOT_REGISTERED;

    private readonly IUcpClient _ucpClient;
}
