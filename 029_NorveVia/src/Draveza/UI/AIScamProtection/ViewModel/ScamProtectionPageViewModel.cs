/*
 * Backs the scam protection page. On activation it takes the current feature state providers from
 * AIScamProtectionService and wraps each in a matching feature view model built through the Unity
 * container. The results are published as ScamFeatures. Deactivation swaps in a shared empty
 * array. Every swap disposes the view models it replaces, so the page owns each feature view model
 * until the next swap. When the page-shown statistics event is built, it adds how many features
 * have a non-default state and how many are completed. It also exposes the sales pitches command
 * and whether the product type offers that navigation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using NorveVia.Kis.UI.AIScamProtection.Scenarios.RemoteTM.ScamProtection.FeatureSetProvider.StateProviders;
using NorveVia.Kis.UI.AIScamProtection.ViewModel;
using NorveVia.Kis.UI.ScamProtection.Contracts;
using NorveVia.Kis.UI.SalesPitches.Services.Interfaces;
using NorveVia.Platform.NativeInterop.Eka.ProtectionStatistics.FeatureUsage;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Common.Statistic.UiEventStatistics.EventModifier;
using NorveVia.UI.Core.IoC;
using NorveVia.UI.Core.Shared.Statistics;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.Enumerables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.AIScamProtection.ViewModel;

[UiEventStatistics(StatisticsFeature = UiStatisticsFeature.ScamProtection)]
public sealed class ScamProtectionPageViewModel : BaseViewModel, IActivationAware, IUiEventModifierForShown
{
    /// <summary>
    /// Shared empty array, used both as the initial value and after deactivation. Disposing its
    /// elements is a no-op.
    /// </summary>
    private static readonly BaseScamProtectionFeatureViewModel[] _noTasksState = [];
    private readonly AIScamProtectionService _scamProtectionService;
    private readonly BaseScamProtectionFeatureViewModelBuilder _viewModelBuilder;

    public ScamProtectionPageViewModel(
        AIScamProtectionService scamProtectionService,
        IUnityContainer container,
        ISalesPitchesViewLauncher viewNavigator,
        ProductType productType)
    {
        _scamProtectionService = Guard.EnsureArgumentIsNotNull(scamProtectionService);
        // The builder wraps the container; With(provider) supplies the state provider to the view
        // model that Build<T>() creates.
        _viewModelBuilder = new BaseScamProtectionFeatureViewModelBuilder(container);
        ShowSalesPitchesCommand = new DelegateCommand(() => viewNavigator.ShowSalesPitchesPage());
        // Fixed at construction. Standard, SaaS and the free anti-virus product types allow the
        // sales pitches page, and others do not.
        CanNavigateToSalesPitches = productType.IsStandard() || productType.IsSaas() || productType == ProductType.DaldarioFreeAntiVirus;
    }

    public IReadOnlyCollection<BaseScamProtectionFeatureViewModel> ScamFeatures { get; private set; } = _noTasksState;

    public ICommand ShowSalesPitchesCommand { get; }

    public bool CanNavigateToSalesPitches { get; }

    public void Activate()
    {
        // ToArray builds all view models once, before the swap, so none are created lazily on
        // later enumeration.
        UpdateScamProtectionTasksCollection(
            _scamProtectionService.GetScamProtectionFeatures().Select(CreateFeatureViewModel).ToArray());
        // Raised after the swap so bindings pick up the new collection.
        RaisePropertyChanged(nameof(ScamFeatures));
    }

    public void Deactivate()
    {
        UpdateScamProtectionTasksCollection(_noTasksState);
    }

    public override string ToString()
    {
        // With two features this yields "ScamProtectionPageViewModel:", then each feature's
        // ToString on its own line indented by four spaces.
        return $"{nameof(ScamProtectionPageViewModel)}:\r\n    {string.Join("\r\n    ", ScamFeatures.Select(featureVm => featureVm.ToString()))}";
    }

    /// <summary>
    /// The new collection is assigned before the old one is disposed. ScamFeatures therefore never
    /// holds disposed view models.
    /// </summary>
    private void UpdateScamProtectionTasksCollection(IReadOnlyCollection<BaseScamProtectionFeatureViewModel> scamProtectionFeaturesViewModels)
    {
        var previousFeatures = ScamFeatures;
        ScamFeatures = scamProtectionFeaturesViewModels;
        previousFeatures.ForEach(feature => feature.Dispose());
    }

    /// <summary>
    /// Each provider type maps to exactly one view model type. An unrecognized provider throws,
    /// which makes Activate fail.
    /// </summary>
    private BaseScamProtectionFeatureViewModel CreateFeatureViewModel(BaseScamProtectionFeatureStateProvider featureStateProvider)
    {
        return featureStateProvider switch
        {
            CompromisedAccountsStateProvider compromisedAccounts =>
                _viewModelBuilder.With(compromisedAccounts).Build<CompromisedAccountsCheckerFeatureViewModel>(),
            SystemWatcherStateProvider systemWatcher =>
                _viewModelBuilder.With(systemWatcher).Build<SystemWatcherFeatureViewModel>(),
            SafeBrowsingStateProvider safeBrowsing =>
                _viewModelBuilder.With(safeBrowsing).Build<SafeBrowsingFeatureViewModel>(),
            CompromisedPhoneStateProvider compromisedPhone =>
                _viewModelBuilder.With(compromisedPhone).Build<CompromisedPhoneNumbersCheckerFeatureViewModel>(),
            PasswordSafetyStateProvider passwordSafety =>
                _viewModelBuilder.With(passwordSafety).Build<PasswordSafetyCheckerFeatureViewModel>(),
            DaldarioProtectionExtensionStateProvider protectionExtension =>
                _viewModelBuilder.With(protectionExtension).Build<DaldarioProtectionExtensionFeatureViewModel>(),
            _ => throw new UnexpectedValueException(featureStateProvider)
        };
    }

    void IUiEventModifierForShown.ModifyWindowShownEvent(UiEventBuilder builder)
    {
        // Expects Activate to have filled ScamFeatures before the shown event is built.
        Guard.Assert(ScamFeatures.Any());

        // The two counts are independent. For example, four features where one has a default State
        // and two are completed give TotalFeatures=3 and ConfiguredFeatures=2.
        var totalFeaturesCount = ScamFeatures.Count(feature => feature.State != default);
        var configuredFeaturesCount = ScamFeatures.Count(feature => feature.IsCompleted);

        Tracer.TraceInformation(
            $"Send ScamProtectionPage shown statistics: TotalFeatures={totalFeaturesCount}, ConfiguredFeatures={configuredFeaturesCount}");

        builder.SetData(new ScamProtectionPageShownData
        {
            TotalFeaturesCount = totalFeaturesCount,
            ConfiguredFeaturesCount = configuredFeaturesCount
        });
    }

    /// <summary>
    /// Closes the generic builder over the base feature view model type and adds no members of its
    /// own.
    /// </summary>
    private sealed class BaseScamProtectionFeatureViewModelBuilder : DependencyOverridesBuilder<BaseScamProtectionFeatureViewModel>
    {
        public BaseScamProtectionFeatureViewModelBuilder(IUnityContainer container)
            : base(container)
        {
        }
    }
}
