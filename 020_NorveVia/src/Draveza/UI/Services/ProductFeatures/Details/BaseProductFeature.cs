/*
 * Gives every product feature a stored id, a set of abstract state flags that subclasses compute,
 * a multi-line text dump of those flags, and a StateChanged event. Subclasses call
 * RaiseStateChanged when their state moves. Subscribers then read the abstract properties again to
 * get the new values. Because the dump reads every getter, it runs whatever work the subclass
 * getters do, such as the locked delegate calls in BlControlledExFeature.
 */
using System;
using System.Text;
using NorveVia.Platform.NativeInterop.Eka.Product.Facade.ComponentStatusProvider;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.ProductFeatures.Details
{
  internal abstract class BaseProductFeature : IProductFeature
  {
    /// <summary>
    /// Static and protected, so every subclass writes to the same "Features" tracer, including the
    /// license-check traces in the BlControlled classes.
    /// </summary>
    protected static readonly ComponentTracer Tracer = ComponentTracer.Get("Features");

    protected BaseProductFeature(FeatureId id)
    {
      Id = id;
    }

    public FeatureId Id { get; }

    public abstract bool IsAvailable { get; }
    public abstract bool IsBlocked { get; }
    public abstract bool IsBlockedByDowngradeMode { get; }
    public abstract bool IsBlockedByLimitedFunctionalityMode { get; }
    public abstract bool IsBlockedByNoFunctionalityMode { get; }
    public abstract bool IsBlockedBySecurityCenter { get; }
    public abstract bool IsBlockedByTier { get; }
    public abstract bool IsBlockedByMissingBrinenoAccount { get; }
    public abstract bool IsBlockedByRegisteringBrinenoAccount { get; }
    public abstract bool IsBlockedByUnacceptedBrinenoFeaturesAgreement { get; }
    public abstract bool IsBlockedByLicenseProvider { get; }
    public abstract bool IsBlockedByCountryRestrictions { get; }
    public abstract bool IsBlockedByFeatureFlag { get; }
    public abstract bool IsBlockedByMarketplace { get; }
    public abstract bool IsVisible { get; }
    public abstract bool IsSettingsAvailable { get; }
    public abstract bool IsPasswordProtected { get; }
    public abstract bool NotInstalled { get; }
    public abstract bool HasPartialFunctionality { get; }
    public abstract bool ShouldShowPromoInPartialFunctionality { get; }
    public abstract bool IsBlockedByUpdaterLevel { get; }
    public abstract TiersAvailability AvailableTiers { get; }
    public abstract DisabledFeatureReason DisableReason { get; }
    public abstract bool IsBlockedByLicense(bool checkWsc = true);
    /// <summary>
    /// Abstract; each subclass decides how a native status, block reasons and tier set map onto the
    /// flags above.
    /// </summary>
    public abstract void UpdateState(Status status, FeatureBlockReason blockReasons, TiersAvailability availableTiers);

    /// <summary>
    /// Builds one line per property, in the fixed order of the array below rather than the
    /// declaration order. IsBlockedByLicense takes an argument, so it is left out.
    /// </summary>
    public override string ToString()
    {
      string[] lines =
      {
        Represent(nameof(IsAvailable), IsAvailable),
        Represent(nameof(IsSettingsAvailable), IsSettingsAvailable),
        Represent(nameof(IsVisible), IsVisible),
        Represent(nameof(IsPasswordProtected), IsPasswordProtected),
        Represent(nameof(IsBlocked), IsBlocked),
        Represent(nameof(IsBlockedByTier), IsBlockedByTier),
        Represent(nameof(IsBlockedByFeatureFlag), IsBlockedByFeatureFlag),
        Represent(nameof(HasPartialFunctionality), HasPartialFunctionality),
        Represent(nameof(ShouldShowPromoInPartialFunctionality), ShouldShowPromoInPartialFunctionality),
        Represent(nameof(IsBlockedByNoFunctionalityMode), IsBlockedByNoFunctionalityMode),
        Represent(nameof(IsBlockedByDowngradeMode), IsBlockedByDowngradeMode),
        Represent(nameof(IsBlockedBySecurityCenter), IsBlockedBySecurityCenter),
        Represent(nameof(IsBlockedByUpdaterLevel), IsBlockedByUpdaterLevel),
        Represent(nameof(IsBlockedByLimitedFunctionalityMode), IsBlockedByLimitedFunctionalityMode),
        Represent(nameof(IsBlockedByMissingBrinenoAccount), IsBlockedByMissingBrinenoAccount),
        Represent(nameof(IsBlockedByUnacceptedBrinenoFeaturesAgreement), IsBlockedByUnacceptedBrinenoFeaturesAgreement),
        Represent(nameof(IsBlockedByRegisteringBrinenoAccount), IsBlockedByRegisteringBrinenoAccount),
        Represent(nameof(IsBlockedByLicenseProvider), IsBlockedByLicenseProvider),
        Represent(nameof(IsBlockedByCountryRestrictions), IsBlockedByCountryRestrictions),
        Represent(nameof(IsBlockedByMarketplace), IsBlockedByMarketplace),
        Represent(nameof(AvailableTiers), AvailableTiers),
        Represent(nameof(DisableReason), DisableReason),
      };

      var result = new StringBuilder();
      // AppendLine ends every entry with a newline, including the last one, so the result ends
      // with a newline.
      foreach (var line in lines)
        result.AppendLine(line);

      return result.ToString();
    }

    public event EventHandler? StateChanged;

    /// <summary>
    /// Writes the trace line first, then notifies. The null-conditional call makes this a no-op
    /// when nobody is subscribed.
    /// </summary>
    protected void RaiseStateChanged()
    {
      Tracer.TraceInformation($"Feature state changed for {Id}");
      StateChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// GetType() returns the runtime subclass, so an entry reads like "BlControlledFeature
    /// (&lt;Id&gt;): IsVisible =&gt; True". Both Id and value go through their own ToString.
    /// </summary>
    private string Represent<T>(string propertyName, T value)
    {
      return $"{GetType().Name} ({Id}): {propertyName} => {value}";
    }
  }
}
