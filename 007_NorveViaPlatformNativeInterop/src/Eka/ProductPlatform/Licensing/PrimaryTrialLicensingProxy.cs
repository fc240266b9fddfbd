/*
 * Presents a native object as IPrimaryTrialLicensing through BaseProxy. The trial-state query, the
 * limit-date read, the forced expiry and the limit-date clear each throw the exception that
 * NativeObjectCall.Absent() returns.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Utils;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing {

    using NativeLayouts;
    using NativeLayouts.ProductPlatform.Licensing;

  internal class PrimaryTrialLicensingProxy : BaseProxy, IPrimaryTrialLicensing
  {
    internal unsafe PrimaryTrialLicensingProxy(global::NativeLayouts.IObject *@object, global::NativeLayouts.IServiceLocator *serviceLocator):base(@object,serviceLocator)
    {
    }
        /// <summary>
        /// The ref isTrialPeriodOver flag keeps its incoming value, so a caller that preset it to
        /// false still sees false after catching the exception.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.IPrimaryTrialLicensing.IsTrialPeriodOver(ref bool @isTrialPeriodOver) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        /// <summary>
        /// expirationDate is likewise left as passed; for example, default(DateTime) stays default.
        /// </summary>
        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.IPrimaryTrialLicensing.GetTrialLimitDate(ref global::System.DateTime @expirationDate) => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.IPrimaryTrialLicensing.ForceTrialExpired() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();

        bool global::NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing.IPrimaryTrialLicensing.ClearTrialLimitDate() => throw global::NorveVia.Platform.NativeInterop.Details.NativeObjectCall.Absent();
  }
}
