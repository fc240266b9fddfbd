/*
 * Builds the view models behind license action buttons. The factory's constructor fills a table
 * from each action type to a delegate that asks the Unity container for a specific view-model
 * type. That delegate hands the view model the action, the purchase scenario holder and, for
 * generic actions, the command to run. CreateLicenseActions runs each incoming action through
 * TryCreateLicencesActionViewModel, which first drops actions that rebranding settings hide and
 * then looks the type up in that table. Two of the view models that follow share a customizable
 * purchase base and differ only in which LicenseCommands method runs and whether the command is
 * treated as external.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.UI.Common.Services.Purchase;
using NorveVia.Kis.UI.Licensing.Converters;
using NorveVia.Kis.UI.Licensing.Enums;
using NorveVia.Kis.UI.Licensing.Services;
using NorveVia.Kis.UI.OfferPrices.ViewModels;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.Ipm;
using NorveVia.Kis.UI.Services.Rebranding;
using NorveVia.Kis.UI.Ucp.Services;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Common.Ipm;
using NorveVia.UI.Common.Services.Purchase.Scenarios;
using NorveVia.UI.Common.Statistic.UiEventStatistics;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.IoC;
using NorveVia.UI.Framework.IoC.Overrides;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Licensing.ViewModel.Actions
{
    public sealed class LicenseActionsFactory
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");
        private readonly IUnityContainer _container;
        private readonly IRebrandingParameters _rebrandingParameters;

        /// <summary>
        /// Filled once in the constructor and only read afterwards; Add throws on a duplicate key,
        /// so each action type may be registered only once.
        /// </summary>
        private readonly IDictionary<DetailedLicenseActionType, Func<DetailedLicenseAction, PurchaseScenarioHolder, BaseLicenseActionViewModel>> _detailedLicenseActionTypeToLicenseActionMapping =
            new Dictionary<DetailedLicenseActionType, Func<DetailedLicenseAction, PurchaseScenarioHolder, BaseLicenseActionViewModel>>();

        public LicenseActionsFactory(
            LicenseCommands commands,
            IUnityContainer container,
            IRebrandingParameters rebrandingParameters)
        {
            commands.ArgumentIsNotNull(nameof(commands));
            _container = container.EnsureArgumentIsNotNull(nameof(container));
            _rebrandingParameters = rebrandingParameters.EnsureArgumentIsNotNull(nameof(rebrandingParameters));

            // Each registration binds an action type to a view-model type; several types may share
            // a view model, as Activate and UpdateLicenseOnline both resolve
            // PurchaseActionViewModel.
            RegisterMajorAction<PurchaseActionViewModel>(DetailedLicenseActionType.Activate);
            RegisterMajorAction<PurchaseActionViewModel>(DetailedLicenseActionType.UpdateLicenseOnline);
            RegisterMajorAction<ShowProviderSiteLicenseActionViewModel>(DetailedLicenseActionType.Renew);
            RegisterMajorAction<ActivateLicenseActionViewModel>(DetailedLicenseActionType.ActivateLicenseCode);

            RegisterMajorAction<ShowMyDaldarioLicenseActionViewModel>(DetailedLicenseActionType.ShowMyDaldario);
            RegisterMajorAction<ChangeLicenseTierActionViewModel>(DetailedLicenseActionType.ChangeLicenseTier);

            RegisterMajorAction<ResumeSubscriptionActionViewModel>(DetailedLicenseActionType.ResumeSubscription);

            // Generic actions differ only by the command passed in as an ICommand override;
            // ActivateFree and ActivateFree2 share ActivateFreeLicense, and UpdateBlacklist and
            // Updates share UpdateBlacklist.
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.ActivateFree, commands.ActivateFreeLicense);
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.AddCodeToMyK, commands.AddCodeToMyK);
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.UpdateBlacklist, commands.UpdateBlacklist);
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.Updates, commands.UpdateBlacklist);
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.Support, commands.GoToSupport);
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.ActivateFree2, commands.ActivateFreeLicense);
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.Reactivate, commands.Reactivate);
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.ChooseLicense, commands.ChooseLicense);
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.DeletePrimaryLicense, commands.DeletePrimaryLicenseAsync);
            RegisterMajorAction<GenericLicenseActionViewModel>(DetailedLicenseActionType.EditPaymentDetails, commands.EditPaymentDetails);

            // Called after every registration so the tracer receives the complete set of
            // registered types.
            LicenseStatusTracer.TraceNotRegisteredLicenseActions(_detailedLicenseActionTypeToLicenseActionMapping.Keys);
        }

        /// <summary>
        /// Keeps the input order and skips any action that cannot be created; an empty sequence
        /// yields an empty LicenseActions.
        /// </summary>
        public LicenseActions CreateLicenseActions(IEnumerable<DetailedLicenseAction> actions, PurchaseScenarioHolder purchaseScenarioHolder)
        {
            actions.ArgumentIsNotNull(nameof(actions));
            purchaseScenarioHolder.ArgumentIsNotNull(nameof(purchaseScenarioHolder));
            var licensesActions = new List<BaseLicenseActionViewModel>();

            foreach (var action in actions)
            {
                if (TryCreateLicencesActionViewModel(action, purchaseScenarioHolder, out var licensesAction))
                {
                    licensesActions.Add(licensesAction);
                }
            }

            return new LicenseActions(licensesActions);
        }

        /// <summary>
        /// NotNullWhen(true) tells nullable analysis that the out value is non-null whenever the
        /// method returns true.
        /// </summary>
        public bool TryCreateLicencesActionViewModel(
            DetailedLicenseAction action,
            PurchaseScenarioHolder purchaseScenarioHolder,
            [NotNullWhen(true)] out BaseLicenseActionViewModel? licenseActionViewModel)
        {
            licenseActionViewModel = null;

            // && binds tighter than ||, so these are three independent checks. The first catches
            // any purchase-category action when the buy button is hidden. The other two catch
            // their specific action types when those types' own hide flags are set.
            if (action.Category == DetailedLicenseActionCategory.Purchase && _rebrandingParameters.ShouldHideBuyButton
                || action.Type == DetailedLicenseActionType.DeletePrimaryLicense && _rebrandingParameters.ShouldHideDeleteLicenseButton
                || action.Type == DetailedLicenseActionType.AddCodeToMyK && _rebrandingParameters.HideAddCodeToMyKButton)
            {
                Trace.TraceInformation($"{action.Type} is hidden due rebranding");
                return false;
            }

            // An unregistered type is traced as an error and reported as false rather than thrown;
            // a registered delegate that returns null also yields false.
            if (_detailedLicenseActionTypeToLicenseActionMapping.TryGetValue(action.Type, out var licenseActionViewModelDecorator))
            {
                licenseActionViewModel = licenseActionViewModelDecorator.Invoke(action, purchaseScenarioHolder);
            }
            else
            {
                Trace.TraceError($"No license action: {action.Type}");
            }

            return licenseActionViewModel != null;
        }

        /// <summary>
        /// Wraps the command in a typed override so the resolved view model receives this command
        /// wherever it depends on ICommand.
        /// </summary>
        private void RegisterMajorAction<TAction>(DetailedLicenseActionType actionType, ICommand command)
            where TAction : BaseLicenseActionViewModel
        {
            RegisterMajorAction<TAction>(actionType, new DependencyOverride<ICommand>(command));
        }

        private void RegisterMajorAction<TAction>(DetailedLicenseActionType actionType, params DependencyOverride[] additionalDependencyOverrides)
            where TAction : BaseLicenseActionViewModel
        {
            RegisterActionContainerFactory<TAction>(actionType, additionalDependencyOverrides);
        }

        /// <summary>
        /// The override array is captured by the delegate. Each call concatenates it with fresh
        /// overrides for the action and holder into a new array, so the stored array is never
        /// changed and each resolve sees the values of that call.
        /// </summary>
        private void RegisterActionContainerFactory<TAction>(DetailedLicenseActionType actionType, params DependencyOverride[] additionalDependencyOverrides)
            where TAction : BaseLicenseActionViewModel
        {
            _detailedLicenseActionTypeToLicenseActionMapping.Add(actionType,
                (action, purchaseScenarioHolder) =>
                {
                    var result = _container.Resolve<TAction>(
                        additionalDependencyOverrides
                            .Concat(new DependencyOverride[] { new DependencyOverride<DetailedLicenseAction>(action), new DependencyOverride<PurchaseScenarioHolder>(purchaseScenarioHolder) })
                            .ToArray());
                    return result;
                });
        }
    }

    /// <summary>
    /// Registered for Activate and UpdateLicenseOnline; all work is in the customizable base, with
    /// this class choosing PurchaseLicense as the main action and marking the command as not
    /// external.
    /// </summary>
    public sealed class PurchaseActionViewModel : BaseCustomizableLicenseActionViewModel
    {
        public PurchaseActionViewModel(
            PurchaseCommandExecuter purchaseCommandExecuter, 
            IPurchaseUrlProvider purchaseUrlProvider, 
            PurchaseUrlProviderEventsSubscription purchaseUrlProviderEvents, 
            IIpmStatisticsService statisticsService, 
            DetailedLicenseAction action, 
            LicenseCommands licenseCommands, 
            PurchaseScenarioHolder purchaseScenarioHolder, 
            UiEventIpmStatisticsSender uiEventIpmStatisticsSender, 
            OfferPricesViewModel offerPricesViewModel, 
            ProductType productType) 
            : base(purchaseCommandExecuter, purchaseUrlProvider, purchaseUrlProviderEvents, statisticsService, action, licenseCommands, purchaseScenarioHolder, uiEventIpmStatisticsSender, offerPricesViewModel, productType)
        {
        }

        protected override void MainAction(LicenseCommands licenseCommands, PurchaseScenario scenario)
        {
            licenseCommands.PurchaseLicense(scenario);
        }

        protected override bool IsExternalCommand() => false;
    }

    public sealed class ResumeSubscriptionActionViewModel : BaseLicenseActionViewModel
    {
        public ResumeSubscriptionActionViewModel(
            PurchaseScenarioHolder purchaseScenarioHolder, 
            PurchaseCommandExecuter commandExecuter, 
            DetailedLicenseAction action)
            : base(action)
        {
            purchaseScenarioHolder.ArgumentIsNotNull(nameof(purchaseScenarioHolder));
            commandExecuter.ArgumentIsNotNull(nameof(commandExecuter));

            // The scenario is read from the holder when the command executes, not when the view
            // model is built, so a scenario set later is the one used.
            Command = new DelegateCommand(() => commandExecuter.ResumeSubscription(nameof(ResumeSubscriptionActionViewModel), purchaseScenarioHolder.CurrentScenario));
        }

        public override ICommand Command { get; }
    }

    /// <summary>
    /// Its constructor takes no DetailedLicenseAction, so the action override supplied by the
    /// factory is not consumed; the base always receives DetailedLicenseAction.ShowMyDaldario.
    /// </summary>
    public sealed class ShowMyDaldarioLicenseActionViewModel : BaseLicenseActionViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");

        public ShowMyDaldarioLicenseActionViewModel(
            BrinenoPortalRedirector brinenoPortalRedirector,
            IActiveLicenseStateProvider activeLicenseStateProvider,
            ProductLicenseManagerConverter licenseManagerConverter)
            : base(DetailedLicenseAction.ShowMyDaldario)
        {
            brinenoPortalRedirector.ArgumentIsNotNull(nameof(brinenoPortalRedirector));
            activeLicenseStateProvider.ArgumentIsNotNull(nameof(activeLicenseStateProvider));
            licenseManagerConverter.ArgumentIsNotNull(nameof(licenseManagerConverter));

            // GetType().Name on this sealed class is its own class name, passed to the redirector
            // as the caller.
            Command = new NavigateExternalCommand(() => brinenoPortalRedirector.ManageLicenses(GetType().Name));

            // Computed once at construction from the key type and the subscription-term flag; the
            // get-only property does not follow later license changes.
            ShowMyDaldarioActionType = licenseManagerConverter.ConvertToShowMyDaldarioActionType(activeLicenseStateProvider.KeyType, activeLicenseStateProvider.IsSubscriptionTerm);

            Trace.TraceInformation($"{nameof(ShowMyDaldarioLicenseActionViewModel)}: subType: {ShowMyDaldarioActionType}");
        }

        public override ICommand Command { get; }

        public ShowMyDaldarioActionType ShowMyDaldarioActionType { get; }
    }

    /// <summary>
    /// Registered for Renew; shares the base of PurchaseActionViewModel, but runs ShowProviderSite
    /// and reports the command as external.
    /// </summary>
    public sealed class ShowProviderSiteLicenseActionViewModel : BaseCustomizableLicenseActionViewModel
    {
        public ShowProviderSiteLicenseActionViewModel(
            PurchaseCommandExecuter purchaseCommandExecuter, 
            IPurchaseUrlProvider purchaseUrlProvider, 
            PurchaseUrlProviderEventsSubscription purchaseUrlProviderEvents, 
            IIpmStatisticsService statisticsService, 
            DetailedLicenseAction action, 
            LicenseCommands licenseCommands, 
            PurchaseScenarioHolder purchaseScenarioHolder, 
            UiEventIpmStatisticsSender uiEventIpmStatisticsSender, 
            OfferPricesViewModel offerPricesViewModel, 
            ProductType productType) 
            : base(purchaseCommandExecuter, purchaseUrlProvider, purchaseUrlProviderEvents, statisticsService, action, licenseCommands, purchaseScenarioHolder, uiEventIpmStatisticsSender, offerPricesViewModel, productType)
        {
        }

        protected override void MainAction(LicenseCommands licenseCommands, PurchaseScenario scenario)
        {
            licenseCommands.ShowProviderSite(scenario);
        }

        protected override bool IsExternalCommand() => true;
    }
}
