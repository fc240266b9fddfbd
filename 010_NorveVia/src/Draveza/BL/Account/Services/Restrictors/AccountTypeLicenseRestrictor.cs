/*
 * Answers BUSINESS and NOT_BUSINESS from a cached UCP account profile type. The type is read from
 * the provider at construction and then replaced by account-info-changed events under the facade's
 * SyncRoot, the lock the supervisor holds while it calls IsSatisfy. Of the facade state, only the
 * presence of an active license is checked.
 */
using NorveVia.Kis.BL.Account.Services;
using NorveVia.Kis.BL.Contracts.Account.Attributes;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core.Enums;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.BL.Account.Services.Restrictors;

/// <see cref="LicenseRestrictor"/>.
public sealed class AccountTypeLicenseRestrictor : LicenseRestrictor
{
    public AccountTypeLicenseRestrictor(
        ILicenseManagerFacade licenseManagerFacade,
        IUcpAccountInfoProvider ucpAccountInfoProvider,
        UcpAccountInfoChangedEventSubscription ucpAccountInfoChangedEventSubscription)
    {
        Guard.ArgumentIsNotNull(licenseManagerFacade);

        _ucpAccountInfoChangedEventSubscription = Guard.EnsureArgumentIsNotNull(ucpAccountInfoChangedEventSubscription);
        // The handler only swaps the cached type under SyncRoot; the next check sees the new
        // value.
        _ucpAccountInfoChangedEventSubscription.OnAccountInfoChangedEvent += newInfo =>
        {
            lock (licenseManagerFacade.SyncRoot)
            {
                Trace.TraceInformation($"Handle AccountInfoChanged event, {nameof(UcpAccountProfileInfo)}: {newInfo.Type}");
                _ucpAccountProfileInfo = newInfo.Type;
            }
        };

        // The initial value is read after the subscription is in place and is assigned without
        // taking the lock.
        _ucpAccountProfileInfo = Guard.EnsureArgumentIsNotNull(ucpAccountInfoProvider).GetAccountInfo().Type;
        Trace.TraceInformation($"Account profile type: {_ucpAccountProfileInfo}");
    }

    public override bool IsSatisfy(LicenseRestriction restrictions, LicenseManagerFacadeState licenseManagerFacadeState)
    {
        if (!CanApply(restrictions))
        {
            // Flags with no overlap are reported through Guard.Fail.
            Guard.Fail($"Unsupported license restriction. Current restrictor: {GetType()}, supported restrictions: {RestrictionsToResolve}");
        }

        // A snapshot without an active license is rejected, even though the answer depends only on
        // the profile type.
        Guard.IsNotNull(licenseManagerFacadeState.ActiveLicense, $"Primary state is null");

        // BUSINESS is tested first and means any profile other than Personal; with
        // BUSINESS|NOT_BUSINESS and a Personal profile the result is false. If neither flag is
        // set, a GuardException is thrown.
        return restrictions.HasFlags(LicenseRestriction.BUSINESS) ? _ucpAccountProfileInfo != Platform.NativeInterop.Eka.Bl.UcpAccountProfileInfo.Personal
            : restrictions.HasFlags(LicenseRestriction.NOT_BUSINESS) ? _ucpAccountProfileInfo == Platform.NativeInterop.Eka.Bl.UcpAccountProfileInfo.Personal
                : throw new GuardException($"Unexpected flags: {restrictions} for restrictor {GetType()}");
    }

    protected override LicenseRestriction RestrictionsToResolve => LicenseRestriction.NOT_BUSINESS | LicenseRestriction.BUSINESS;

    private readonly UcpAccountInfoChangedEventSubscription _ucpAccountInfoChangedEventSubscription;

    private UcpAccountProfileInfo _ucpAccountProfileInfo;
}
