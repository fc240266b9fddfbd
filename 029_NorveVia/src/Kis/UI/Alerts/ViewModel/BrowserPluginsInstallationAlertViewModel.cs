/*
 * Drives the prompt that offers to install browser plugins. The constructor keeps the request
 * parameter from the alert context and copies its browser id and generic-alert flag into
 * properties. Three alert commands then write the user's decision back into that same parameter.
 * Install and Ignore record a result code and the current process id. Select browser records
 * NoActions and then navigates to the BrowserExtension feature card through the lazily created
 * FeatureCardInfoMapper.
 */
namespace NorveVia.Kis.UI.Alerts.ViewModel
{
    using System;
    using System.Windows.Input;
    using NorveVia.Kis.UI.Alerts.Strings;
    using NorveVia.Kis.UI.Core.Strings;
    using NorveVia.Kis.UI.Services.Search.Mappers;
    using NorveVia.Kis.UI.Services.Tile;
    using NorveVia.Platform.NativeInterop.Eka.Bl;
    using NorveVia.Platform.NativeInterop.Structs;
    using NorveVia.Platform.UI.Shell.Services.ProductFeatures;
    using NorveVia.UI.Core.AutoTests;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Guards.InterpolatedStringHandlers;
    using NorveVia.UI.Platform.Services.Alerts;
    using NorveVia.UI.Platform.Services.Alerts.ViewModel;
    using NorveVia.UI.Resources.Localization.LocalizationHelpers;

    public sealed class BrowserPluginsInstallationAlertViewModel : BaseAlertViewModel
    {
        /// <summary>
        /// This is the object the context exposes as RequestParameter. The command lambdas change
        /// it in place, so the answer reaches the caller through the context.
        /// </summary>
        private readonly PrBrowserPluginsInstallationAskAction _askObjectAction;

        public BrowserPluginsInstallationAlertViewModel(
            IParameterizedAlertContext<PrBrowserPluginsInstallationAskAction> context,
            Lazy<FeatureCardInfoMapper> featureCardInfoMapperProvider)
        {
            Guard.ArgumentIsNotNull(context, nameof(context));
            Guard.ArgumentIsNotNull(featureCardInfoMapperProvider, nameof(featureCardInfoMapperProvider));

            _askObjectAction = context.RequestParameter;

            // The raw browser id is cast to SupportedBrowsers without a range check.
            BrowserId = (SupportedBrowsers)_askObjectAction.BrowserId;
            IsGenericAlert = _askObjectAction.IsGenericAlert;

            InstallCommand = new AlertCommand(context, () =>
            {
                AlertTracer.TraceInformation("BrowserPluginsInstallationAlert install action");
                // Install and Ignore follow the same pattern: write the result code, then stamp
                // UiPid with this process's id.
                _askObjectAction.ResultAction = (uint)ResultAction.Install;
                _askObjectAction.UiPid = (uint)Environment.ProcessId;
            });

            IgnoreCommand = new AlertCommand(context, () =>
            {
                AlertTracer.TraceInformation("BrowserPluginsInstallationAlert ignore");
                _askObjectAction.ResultAction = (uint)ResultAction.Ignore;
                _askObjectAction.UiPid = (uint)Environment.ProcessId;
            });

            SelectBrowserCommand = new AlertCommand(context, () =>
            {
                AlertTracer.TraceInformation("BrowserPluginsInstallationAlert no action");
                // Unlike the other two commands, this one leaves UiPid untouched.
                _askObjectAction.ResultAction = (uint)ResultAction.NoActions;
                const FeatureCardTileType featureCardTileId = FeatureCardTileType.BrowserExtension;
                // Reading Value here first creates the mapper, so it is built only when this
                // command runs. The second Value read below returns the same Lazy instance.
                ITileVisibilityProvider cardVisibilityProvider = featureCardInfoMapperProvider.Value.GetFeatureCardVisibilityProvider(featureCardTileId);
                // Navigation targets the BrowserExtension card, so the card is expected to be
                // visible at this point.
                Guard.Assert(cardVisibilityProvider.IsVisible(), $"{featureCardTileId} card unexpectedly hidden");
                FeatureCardInfoMapper featureCardInfoMapper = featureCardInfoMapperProvider.Value;
                Action action = featureCardInfoMapper.GetNavigationAction(featureCardTileId);
                // Navigation runs inside the command lambda, after ResultAction has already been
                // set.
                action();
            });
        }

        public SupportedBrowsers BrowserId { get; set; }

        /// <summary>
        /// The attribute turns off external command validation for Install. Its stated reason is
        /// that the browser is opened through a BL call.
        /// </summary>
        [DisableExternalCommandValidation("Browser is opened through a BL call")]
        public ICommand InstallCommand { get; private set; }

        public ICommand IgnoreCommand { get; private set; }

        public ICommand SelectBrowserCommand { get; private set; }

        public bool IsGenericAlert { get; private set; }
    }
}
