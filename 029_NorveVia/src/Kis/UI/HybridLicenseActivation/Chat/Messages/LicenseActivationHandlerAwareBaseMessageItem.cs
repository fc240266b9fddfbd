/*
 * The base for activation chat messages bound to a handler and the wizard view model. It exposes
 * the handler's activation scenario, its startup scenario type and their consolidated type. The
 * activation context is fetched from the handler at most once, on first use, and logged. The
 * consolidated type is likewise derived from it on first use. On activation, the item pushes the
 * scenario's blocking flag to the wizard.
 */
using System;
using NorveVia.Kis.BL.Contracts.HybridLicensing.Handlers;
using NorveVia.Kis.UI.HybridLicenseActivation.Chat.ViewModel;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Bl.HybridLicensing;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

public abstract class LicenseActivationHandlerAwareBaseMessageItem<THandler> : LicenseActivationBaseMessageItem, IActivationConsolidatedTypeAware where THandler : class, IHybridActivationHandler
{
  private readonly Lazy<ActivationContext> _context;
  private readonly Lazy<ActivationConsolidatedType> _activationConsolidatedType;

  protected LicenseActivationHandlerAwareBaseMessageItem(THandler handler, IWizardViewModel wizardViewModel)
  {
    Guard.ArgumentIsNotNull(handler);
    Guard.ArgumentIsNotNull(wizardViewModel);

    Handler = handler;
    WizardViewModel = wizardViewModel;

    // Lazy defers the handler call until a property or OnActivate needs it. A message that never
    // reads the context never queries the handler, and repeated reads reuse one result.
    _context = new Lazy<ActivationContext>(() => GetContext(handler));
    _activationConsolidatedType = new Lazy<ActivationConsolidatedType>(GetActivationConsolidatedType);
  }

  public ActivationScenarioType ActivationScenario => Context.Scenario;

  public StartupScenarioType StartupScenarioType => Context.StartupScenarioType;

  public ActivationConsolidatedType ActivationConsolidatedType => _activationConsolidatedType.Value;

  protected THandler Handler { get; }

  protected IWizardViewModel WizardViewModel { get; }

  protected override void OnActivate()
  {
    base.OnActivate();

    // HasFlag tests only the Blocking bit, so other scenario flags set alongside it do not change
    // the result.
    bool forceBlockingness = Context.ActivationScenarioFlags.HasFlag(ActivationScenarioFlags.Blocking);
    Tracer.TraceInformation(forceBlockingness ? "Scenario is blocking" : "Scenario is non-blocking");
    WizardViewModel.UpdateScenarioBlockingness(forceBlockingness);
  }

  private ActivationContext Context => _context.Value;

  private ActivationContext GetContext(THandler handler)
  {
    ActivationContext activationContext = handler.GetActivationContext();

    Tracer.TraceInformation($"ActivationScenario: {activationContext.Scenario}");
    // The startup scenario type is logged only for startup scenarios, although the property is
    // exposed for all of them.
    if (activationContext.Scenario == ActivationScenarioType.StartupScenario)
      Tracer.TraceInformation($"StartupScenarioType: {activationContext.StartupScenarioType}");

    return activationContext;
  }

  private ActivationConsolidatedType GetActivationConsolidatedType()
  {
    ActivationConsolidatedType activationConsolidatedType =
      ActivationConsolidatedTypeConverter.ConvertToActivationConsolidatedType(ActivationScenario, StartupScenarioType);
    Tracer.TraceInformation($"ActivationConsolidatedType: {activationConsolidatedType}");
    return activationConsolidatedType;
  }
}
