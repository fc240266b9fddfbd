using System;
using NorveVia.Kis.UI.Services.Configurable;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Settings.ViewModel.Network
{
    using Settings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ApplicationSettings.Settings;

    /// <summary>
    /// The proxy server dialog that the connection-error screens open (they bind the request and raise it from their
    /// command). As the network settings page does, the dialog edits a fresh transaction of the application settings,
    /// committed only when it holds changes.
    /// </summary>
    public sealed class ProxyServerSettingsRequestHolder : IProxyServerSettingsRequestHolder
    {
        private readonly IPlatformSettingsManager _settingsManager;

        private readonly Func<Action, ICommitableConfigurableValue<Settings>, ProxyServerSettingsRequest> _proxyServerSettingsRequestFactory;

        private readonly ConfirmationRequest<ProxyServerSettingsRequest> _proxyServerSettingsRequest = new();

        public ProxyServerSettingsRequestHolder(
            IPlatformSettingsManager settingsManager,
            Func<Action, ICommitableConfigurableValue<Settings>, ProxyServerSettingsRequest> proxyServerSettingsRequestFactory)
        {
            _settingsManager = Guard.EnsureArgumentIsNotNull(settingsManager, null, nameof(settingsManager));
            _proxyServerSettingsRequestFactory = Guard.EnsureArgumentIsNotNull(proxyServerSettingsRequestFactory, null, nameof(proxyServerSettingsRequestFactory));
        }

        public object GetInteractionRequest() => _proxyServerSettingsRequest;

        public void RaiseInteractionRequest()
        {
            var appSettingsTransaction = _settingsManager.ApplicationSettings.BeginCommitableTransaction();
            var request = _proxyServerSettingsRequestFactory(() =>
            {
                if (appSettingsTransaction.HasChanges)
                {
                    appSettingsTransaction.Commit();
                }
            }, appSettingsTransaction);

            _proxyServerSettingsRequest.Raise(request);
        }
    }
}
