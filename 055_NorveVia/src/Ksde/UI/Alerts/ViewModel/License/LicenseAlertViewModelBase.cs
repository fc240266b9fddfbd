/*
 * Base view model for license alerts: it keeps a LicenseCommand that is rebuilt whenever license
 * information changes. The constructor checks its dependencies, creates the close command and then
 * subscribes to LicenseStateService.LicenseInfoChanged. It also builds the first LicenseCommand
 * straight away. Each later event is routed through InUiAsync to the overridable
 * OnLicenseInfoChanged, which calls the derived CreateLicenseCommand with the stored context and
 * factory.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Core.Events;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.Ksde.UI.Services.Licensing;
using NorveVia.Ksde.UI.Services.Licensing.LicenseCommands;
using NorveVia.Ksde.UI.Services.Licensing.LicenseTypes;

namespace NorveVia.Ksde.UI.Alerts.ViewModel.License
{
    /// <summary>
    /// Base view model for alerts related to license state.
    /// </summary>
    public abstract class LicenseAlertViewModelBase<TAlertStruct> : AlertViewModelBase<TAlertStruct>
        where TAlertStruct : EkaStruct
    {
        private readonly AlertContext _alertContext;
        private readonly ILicenseAlertCommandFactory _commandFactory;

        protected LicenseAlertViewModelBase(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory, LicenseStateService licenseStateService)
            : base(alertContext)
        {
            LicenseStateService = Guard.EnsureArgumentIsNotNull(licenseStateService, null, nameof(licenseStateService));
            _commandFactory = Guard.EnsureArgumentIsNotNull(commandFactory, null, nameof(commandFactory));
            _alertContext = Guard.EnsureArgumentIsNotNull(alertContext, null, nameof(alertContext));

            // The close action only writes a trace line naming the alert struct type; any other
            // close behaviour comes from AlertCommand itself.
            CloseCommand = new AlertCommand(alertContext, () => Tracer.TraceInformation($"{typeof(TAlertStruct)}: Closing"));
            // Subscribing runs last so that _alertContext and _commandFactory are assigned before
            // the first CreateLicenseCommand call. Because this happens inside the base
            // constructor, derived overrides run before the derived constructor body, while
            // derived fields are still unset.
            SubscribeOnLicenseInfoChanged(licenseStateService);
        }

        /// <summary>
        /// Gets the license command which depends on an alert's text, license type and current
        /// license state.
        /// </summary>
        public LicenseCommand LicenseCommand { get; private set; }

        /// <summary>
        /// Gets the command which closes an alert immediately.
        /// </summary>
        public ICommand CloseCommand { get; private set; }

        protected LicenseStateService LicenseStateService { get; }

        /// <summary>
        /// Called once during construction and again on every license change; the result replaces
        /// LicenseCommand.
        /// </summary>
        protected abstract LicenseCommand CreateLicenseCommand(AlertContext alertContext, ILicenseAlertCommandFactory commandFactory);

        protected virtual void OnLicenseInfoChanged()
        {
            // No change notification is raised here; derived overrides raise it after calling
            // this.
            LicenseCommand = CreateLicenseCommand(_alertContext, _commandFactory);
        }

        private void SubscribeOnLicenseInfoChanged(LicenseStateService licenseStateService)
        {
            // The lambda passed to WeakEventHandler.Wrap removes the wrapped handler from
            // LicenseInfoChanged, so the wrapper can detach itself.
            licenseStateService.LicenseInfoChanged +=
                WeakEventHandler.Wrap<Action<BaseLicenseType, BaseLicenseType>>(OnLicenseInfoChanged, eventHandler =>
                    licenseStateService.LicenseInfoChanged -= eventHandler);

            // Builds the command immediately, so LicenseCommand is set before any event arrives.
            OnLicenseInfoChanged();
        }

        /// <summary>
        /// Both license-type arguments are ignored; the command is rebuilt from the current service
        /// state instead.
        /// </summary>
        private void OnLicenseInfoChanged(BaseLicenseType _, BaseLicenseType __)
        {
            // The rebuild is handed to InUiAsync rather than run directly on the thread that
            // raised the event.
            InUiAsync(() =>
            {
                Tracer.TraceInformation("Recieved the LicenseInfoChanged event. Going to update a license information.");
                OnLicenseInfoChanged();
            });
        }
    }
}
