/*
 * Hosts the principal settings view model for one navigation region. On first navigation it
 * extracts a PrincipalSettingsViewModelBase from the region context by parameter name. Confirm,
 * Cancel and CanConfirm are forwarded to that inner model, and its CanConfirmChanged is re-raised
 * as the holder's own event. When the inner model reports a change to Everyone, the holder unhooks
 * from it and swaps in a new Everyone principal built from the same settings.
 */
using System;
using JetBrains.Annotations;
using NorveVia.Kis.UI.PasswordProtection;
using NorveVia.Kis.UI.UserCommand;
using NorveVia.UI.Common;
using NorveVia.UI.Common.Navigation;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using Prism.Regions;

namespace NorveVia.Kis.UI.Settings.ViewModel.PasswordProtection
{
    /// <summary>
    /// View model that holds principal settings.
    /// </summary>
    public sealed class PrincipalSettingsHolderViewModel : BaseViewModel, INavigationAware, IConfirmCommandTarget
    {
        public const string PrincipalSettingsParameterName = "PrincipalSettings";
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("PasswordProtection");
        private readonly RegionContextParametersRetriever _parametersRetriever;
        private readonly BasePrincipalsFactory _principalsFactory;

        public PrincipalSettingsHolderViewModel([NotNull] RegionContextParametersRetriever retriever, [NotNull] BasePrincipalsFactory principalsFactory)
        {
            Guard.ArgumentIsNotNull(retriever);
            Guard.ArgumentIsNotNull(principalsFactory);
            _parametersRetriever = retriever;
            _principalsFactory = principalsFactory;
        }

        public PrincipalSettingsViewModelBase? PrincipalSettings { get; private set; }

        /// <inheritdoc />
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            // Only the first navigation loads the model. Later navigations to this instance keep
            // it, so handlers are never attached twice.
            if (PrincipalSettings != null)
            {
                return;
            }

            var region = navigationContext.NavigationService.Region;
            // The parameter is looked up under the region's name, so it must have been stored for
            // this same region.
            var isExtracted = _parametersRetriever.TryExtractParameter(PrincipalSettingsParameterName,
                out PrincipalSettingsViewModelBase principalSettings, region.Name);
            Guard.Assert(isExtracted, $@"failed to find {PrincipalSettingsParameterName} parameter");
            PrincipalSettings = principalSettings;
            if (PrincipalSettings != null)
            {
                PrincipalSettings.CanConfirmChanged += OnCanConfirmChanged;
                PrincipalSettings.UserChangedToEveryone += OnUserChangedToEveryone;
            }
            // The constant equals the property name "PrincipalSettings", so bindings to
            // PrincipalSettings are notified.
            RaisePropertyChanged(PrincipalSettingsParameterName);
        }

        /// <inheritdoc />
        public bool IsNavigationTarget(NavigationContext navigationContext) => true;

        /// <inheritdoc />
        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
            // nothing to do
        }

        /// <inheritdoc />
        public void Confirm()
        {
            // This assumes OnNavigatedTo has already set PrincipalSettings; before that it is null
            // and this call throws.
            PrincipalSettings!.Confirm();
        }

        /// <inheritdoc />
        public void Cancel()
        {
            PrincipalSettings!.Cancel();
        }

        /// <inheritdoc/>
        public event EventHandler? CanConfirmChanged;

        private void OnCanConfirmChanged(object? sender, EventArgs e)
        {
            CanConfirmChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnUserChangedToEveryone(object? sender, EventArgs e)
        {
            Tracer.TraceInformation("Current user changed to 'everyone'");
            // Handlers are removed from the old model before it is replaced, so the discarded
            // instance no longer raises events into this holder.
            PrincipalSettings!.CanConfirmChanged -= OnCanConfirmChanged;
            PrincipalSettings.UserChangedToEveryone -= OnUserChangedToEveryone;
            // CurrentSettings is read from the old model before the property is reassigned, so the
            // new Everyone principal starts from those settings.
            PrincipalSettings = _principalsFactory.CreateEveryonePrincipal(PrincipalSettings.CurrentSettings);
            PrincipalSettings.CanConfirmChanged += OnCanConfirmChanged;
            PrincipalSettings.UserChangedToEveryone += OnUserChangedToEveryone;
            RaisePropertyChanged(PrincipalSettingsParameterName);
        }

        /// <inheritdoc/>
        public bool CanConfirm => PrincipalSettings?.CanConfirm ?? false;
    }
}
