/*
 * View model that marks the limited-support notification as shown when it is built. It exposes a
 * command that opens a support link in the default browser, enabled only while that link passes
 * URL validation. It also builds a formatted OS name and traces it. When the OS name is not
 * available, OsName is an empty string.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Validation;
using NorveVia.UI.Core.Validation.Url;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Framework.Threading.Executing;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.SystemInfo.ViewModel
{
    public class LimitedSupportWarningViewModel : BaseViewModel
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("StartupActions");
        private const string ServerString = "Server";

        public LimitedSupportWarningViewModel(
            ProductUrlProvider urlProvider,
            IOsUpgrade osUpgrade,
            ValidatorsFactory validatorsFactory)
        {
            {
                Guard.ArgumentIsNotNull(urlProvider);
                Guard.ArgumentIsNotNull(osUpgrade);
                var urlValidator = Guard.EnsureArgumentIsNotNull(validatorsFactory).Url();

                // Called during construction, so creating this view model counts as showing the
                // notification.
                osUpgrade.LimitedSupportNotificationWasShown();

                Lazy<string> link = new Lazy<string>(urlProvider.Windows10LimtedSupportLink());

                // Both delegates read link.Value, and the can-execute check disables the command
                // whenever validation returns anything but Ok.
                ShowLimitedSupportInfo = new NavigateExternalCommand(
                    () => WebBrowserLauncher.OpenInDefaultBrowserAsync(link.Value),
                    () => urlValidator.Validate(link.Value) == UrlValidationError.Ok);
            }

            OsName = GetFormattedOsName();
            Trace.TraceInformation($"Os limited support: {OsName}");
        }

        public string OsName { get; }

        public ICommand ShowLimitedSupportInfo { get; }

        private string GetFormattedOsName()
        {
            Option<OSName> osName = OsVersionInfoProvider.GetOSName();

            // With no OS name, the method returns an empty string, and that empty value is what
            // the trace line logs.
            if (!osName.HasValue)
                return string.Empty;

            OSName os = osName.Value;

            // Adds the literal Server only when Edition contains it. Example: vendor V, name N,
            // version 10 and an edition containing Server give "V N Server 10", while any other
            // edition gives "V N 10".
            return os.Edition.Contains(ServerString) ? $"{os.Vendor} {os.Name} {ServerString} {os.Version}" : $"{os.Vendor} {os.Name} {os.Version}";
        }
    }
}
