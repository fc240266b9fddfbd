/*
 * Creates license-type objects through the Unity container, which resolves their constructor
 * dependencies. The caller supplies only the license info or the license to wrap, passed in as a
 * dependency override. CreateLicense picks the concrete type from the license mode and checks that
 * the matching mode-info field is present. The activation-in-progress helpers build an inner
 * license first and then wrap it.
 */
using NorveVia.Ksde.UI.Log;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.VpnClient.LicenseV2;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Ksde.UI.Services.Licensing.LicenseTypes
{
/// <summary>
/// Поскольку наследники BaseLicenseType имеют зависимости, которые им негде, кроме конструктора, получить,
/// то создавать их экземпляры через new нельзя - это ошибочно. Поэтому в коде нужно использовать LicenseTypeFactory.
/// </summary>
public sealed class LicenseTypeFactory
{
    public LicenseTypeFactory(IUnityContainer container)
    {
        Guard.ArgumentIsNotNull(container, nameof(container));

        _container = container;
    }

    public BaseLicenseType CreateInActivationProcessLicense(BaseLicenseType innerLicenseType)
    {
        Guard.ArgumentIsNotNull(innerLicenseType, nameof(innerLicenseType));

        return this.CreateLicenseType<InActivationProcessLicenseType>(innerLicenseType);
    }

    /// <summary>
    /// Builds the inner license from the info and then wraps it. CreateLicense can return null for
    /// an unknown mode, and the null guard in the other overload catches that case.
    /// </summary>
    public BaseLicenseType CreateInActivationProcessLicense(LicenseInfo licenseInfo)
    {
        Guard.ArgumentIsNotNull(licenseInfo, nameof(licenseInfo));

        var innerLicenseType = this.CreateLicense(licenseInfo);
        return CreateInActivationProcessLicense(innerLicenseType);
    }

    public BaseLicenseType CreateStubLicense()
    {
        return CreateLicenseType<StubLicenseType>();
    }

    public BaseLicenseType? CreateLicense(LicenseInfo licenseInfo)
    {
        return CreateLicense(licenseInfo, licenseInfo.LicenseMode);
    }

    /// <summary>
    /// Takes the mode separately so a caller can choose a type other than licenseInfo.LicenseMode.
    /// A null mode falls to the default branch.
    /// </summary>
    public BaseLicenseType? CreateLicense(LicenseInfo licenseInfo, LicenseMode? licenseMode)
    {
        Guard.ArgumentIsNotNull(licenseInfo, nameof(licenseInfo));

        switch (licenseMode)
        {
            case LicenseMode.NoLicense:
                return this.CreateLicense<NoLicenseModeInfo, NoLicenseType>(licenseInfo.NoLicenseModeInfo, licenseInfo);

            case LicenseMode.Subscription:
                return this.CreateLicense<SubscriptionModeInfo, SubscriptionLicenseType>(licenseInfo.SubscriptionModeInfo, licenseInfo);

            case LicenseMode.Commercial:
                return this.CreateLicense<CommercialModeInfo, CommercialLicenseType>(licenseInfo.CommercialModeInfo, licenseInfo);

            case LicenseMode.Trial:
                return this.CreateLicense<TrialModeInfo, TrialLicenseType>(licenseInfo.TrialModeInfo, licenseInfo);

            case LicenseMode.Free:
                return this.CreateLicense<FreeModeInfo, FreeLicenseType>(licenseInfo.FreeModeInfo, licenseInfo);

            // Transient has no mode-info field to check, so the type is resolved directly.
            case LicenseMode.Transient:
                return this.CreateLicenseType<TransientLicenseType>(licenseInfo);

            case LicenseMode.NotAvailable:
                return this.CreateLicense<UnavailableLicenseModeInfo, UnavailableLicenseType>(licenseInfo.UnavailableLicenseModeInfo, licenseInfo);

            // Unknown modes are reported through Guard.Fail and yield null, which is why the
            // return type is nullable.
            default:
                Guard.Fail($"Unexpected license state. LicenseMode={licenseInfo.LicenseMode}; TrafficMode={licenseInfo.TrafficMode}");
                return null;
        }
    }

    /// <summary>
    /// The override replaces the LicenseInfo constructor argument with the given instance. Each
    /// resolved object therefore carries the caller's info, while its other dependencies still come
    /// from the container.
    /// </summary>
    public BaseLicenseType? CreateLicenseType<TLicenseType>(LicenseInfo licenseInfo)
        where TLicenseType : BaseLicenseType
    {
        return (BaseLicenseType)_container.Resolve<TLicenseType>(
            new DependencyOverride(typeof(LicenseInfo), licenseInfo));
    }

    /// <summary>
    /// Overrides the BaseLicenseType constructor argument instead, which wrapper types such as
    /// InActivationProcessLicenseType take as the license they wrap.
    /// </summary>
    public BaseLicenseType CreateLicenseType<TLicenseType>(BaseLicenseType innerLicenseType)
        where TLicenseType : BaseLicenseType
    {
        return (BaseLicenseType)_container.Resolve<TLicenseType>(
            new DependencyOverride(typeof(BaseLicenseType), innerLicenseType));
    }

    /// <summary>
    /// No override is supplied. StubLicenseType is created this way, since its license info comes
    /// from LicenseInfoFactory.
    /// </summary>
    public BaseLicenseType CreateLicenseType<TLicenseType>()
        where TLicenseType : BaseLicenseType
    {
        return (BaseLicenseType)_container.Resolve<TLicenseType>();
    }

    protected static readonly ComponentTracer Tracer = ComponentTracer.Get(TraceComponents.License);

    /// <summary>
    /// T only ties the Option to the mode being checked. A missing mode-info field is reported
    /// through Guard.Fail, and the type is then resolved from the whole licenseInfo, not from opt.
    /// </summary>
    private BaseLicenseType? CreateLicense<T, U>(Option<T> opt, LicenseInfo licenseInfo) where T : EkaStruct, new() where U : BaseLicenseType
    {
        if (!opt.HasValue)
        {
            Guard.Fail(
                $"Unexpected license state. LicenseMode={licenseInfo.LicenseMode}; TrafficMode={licenseInfo.TrafficMode}; {licenseInfo.LicenseMode}ModeInfo field is missed");
        }

        return this.CreateLicenseType<U>(licenseInfo);
    }

    private readonly IUnityContainer _container;
}

}
