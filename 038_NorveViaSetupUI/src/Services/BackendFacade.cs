/*
 * Exposes one IBackendSupport object, given at construction, to the UI through several narrow
 * interfaces. Nearly every member hands its call straight to that object and keeps no state of its
 * own, so getters always ask the backend again. Typed settings are the one part with logic.
 * GetSettings and ApplySettings fetch a per-type accessor from a concurrent cache. On first use
 * the accessor is built from a fixed list of supported settings classes, and any other type throws
 * NotSupportedException. Changing the language updates the backend and then switches the UI
 * culture.
 */
using NorveVia.Setup.UI.Services.Localization;

using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Localization;

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace NorveVia.Setup.UI.Services
{
    /// <summary>
    /// Фасад, обеспечивающий доступ к сервисам backend'а
    /// </summary>
    internal class BackendFacade : IActionCallback, ISettingsProvider, IApplicationLifetime, IWpfPageModelProvider, ILocalizationInfoProvider, ISignChecker, IProductTypeProvider
    {
        /// <summary>
        /// Rejects a null support object at construction, since every forwarding member below
        /// dereferences it without checking.
        /// </summary>
        public BackendFacade(IBackendSupport support)
        {
            Guard.ArgumentIsNotNull(support, null, nameof(support));
            _support = support;
        }

        //================================================

        public void SubmitAction(string pageId, string action)
        {
            // Only the action is checked; pageId goes to the backend as given, null included.
            Guard.ArgumentIsNotNull(action, null, nameof(action));
            _support.OnActionSubmit(pageId, action);
        }

        public void OnMainWindowClosed()
        {
            _support.OnMainWindowClosed();
        }

        public TSettings GetSettings<TSettings>()
            where TSettings : class
        {
            // Traces the requested type name before the lookup, so a request for an unsupported
            // type still leaves a trace entry before the exception.
            _tracer.TraceInformation($"Get settings '{typeof(TSettings)}'");
            // The accessor for a settings type is built on the first request and reused after
            // that. If building it throws, nothing is cached, so every later request for that type
            // throws again.
            return GetSettingsAccessor<TSettings>().GetSettings();
        }

        public void ApplySettings<TSettings>(TSettings settings)
            where TSettings : class
        {
            Guard.ArgumentIsNotNull(settings, null, nameof(settings));
            // Traced the same way as reads, so the trace shows both directions for each settings
            // type.
            _tracer.TraceInformation($"Apply settings '{typeof(TSettings)}'");
            GetSettingsAccessor<TSettings>().UpdateSettings(settings);
        }

        //================================================

        public bool IsUseNewVersion() => _support.IsUseNewVersion();
        /// <summary>
        /// The setters store nothing locally, so the next getter call returns whatever the backend
        /// reports.
        /// </summary>
        public void SetUseNewVersion(bool isUseNewVesion) => _support.SetUseNewVersion(isUseNewVesion);

        public bool IsKsnAgree() => _support.IsKsnAgree();
        public void SetKsnAgree(bool isKsnAgree) => _support.SetKsnAgree(isKsnAgree);

        public int GetZennonixKind() => _support.GetZennonixKind();
        public void SetZennonixKind(int zennonixKind) => _support.SetZennonixKind(zennonixKind);

        public bool IsAgreeToInstallZALSALIO() => _support.IsAgreeToInstallZALSALIO();
        public void SetAgreeToInstallZALSALIO(bool isAgreeToInstallZALSALIO) => _support.SetAgreeToInstallZALSALIO(isAgreeToInstallZALSALIO);

        public bool IsAgreeToInstallKsdeBundle() => _support.IsAgreeToInstallKsdeBundle();
        public void SetAgreeToInstallKsdeBundle(bool isAgreeToInstallKsde) => _support.SetAgreeToInstallKsdeBundle(isAgreeToInstallKsde);

        //================================================

        public string GetLangName() => _support.GetLangName();
        public string GetFullLangName(string shortLangName) => _support.GetFullLangName(shortLangName);
        public void SetLangName(string name)
        {
            // The backend is updated before the UI culture is switched. If SetLangName throws, the
            // culture stays as it was.
            _support.SetLangName(name);
            LocalizationManager.ChangeCulture(name);
        }
        public string[] GetLangList() => _support.GetLangList();

        public bool IsGdpr() => _support.IsGdpr();

        public bool IsMui() => _support.IsMui();

        public IEnumerable<string> GetResourcesPaths() => _support.GetResourcesPaths();

        /// <summary>
        /// ISignChecker's IsSigned is served directly by the backend's own signature check on the
        /// same path.
        /// </summary>
        public bool IsSigned(string path) => _support.IsDaldarioVeriSign(path);

        //================================================

        public InstallationProductTypeId GetProductType() => _support.GetProductType();

        //================================================

        private SettingsAccessor<TSettings> GetSettingsAccessor<TSettings>() =>
                (SettingsAccessor<TSettings>)_settingsAccessors.GetOrAdd(typeof(TSettings), _ => MakeSettingsAccessor<TSettings>());

        /// <summary>
        /// Matches the exact runtime type, so a subclass of a supported settings class is not
        /// matched and ends in the NotSupportedException below. For example,
        /// GetSettings&lt;EulaSettings&gt;() matches the first branch and gets an accessor wired to
        /// GetEulaSettings and UpdateEulaSettings.
        /// </summary>
        private SettingsAccessor<TSettings> MakeSettingsAccessor<TSettings>()
        {
            var type = typeof(TSettings);
            if (type == typeof(Settings.EulaSettings))
                return MakeSettingsAccessor<TSettings, Settings.EulaSettings>(s => s.GetEulaSettings(), (s, v) => s.UpdateEulaSettings(v));
            if (type == typeof(Settings.TfuOptionalWelcomeSettings))
                return MakeSettingsAccessor<TSettings, Settings.TfuOptionalWelcomeSettings>(s => s.GetTfuOptionalWelcomeSettings(), (s, v) => s.UpdateTfuOptionalWelcomeSettings(v));
            if (type == typeof(Settings.InstallConfirmCancelSettings))
                return MakeSettingsAccessor<TSettings, Settings.InstallConfirmCancelSettings>(s => s.GetInstallConfirmCancelSettings(), (s, v) => s.UpdateInstallConfirmCancelSettings(v));
            if (type == typeof(Settings.YandexBrowserSettings))
                return MakeSettingsAccessor<TSettings, Settings.YandexBrowserSettings>(s => s.GetYandexBrowserSettings(), (s, v) => s.UpdateYandexBrowserSettings(v));

            // Reached for any type not listed above. Because GetOrAdd caches nothing when its
            // factory throws, the exception recurs on each call.
            throw new NotSupportedException($"Settings of type '{type}' not supported.");
        }

        /// <summary>
        /// The compiler cannot relate TSettings to TSettingsRaw, so values are cast through object.
        /// The calls in MakeSettingsAccessor pass the same type for both, which lets the casts
        /// succeed at run time.
        /// </summary>
        private SettingsAccessor<TSettings> MakeSettingsAccessor<TSettings, TSettingsRaw>(
                                                Func<IBackendSupport, TSettingsRaw> getter,
                                                Action<IBackendSupport, TSettingsRaw> setter) =>
                new SettingsAccessor<TSettings>
                {
                    GetSettings = () => (TSettings)(object)getter(_support),
                    UpdateSettings = v => setter(_support, (TSettingsRaw)(object)v)
                };

        /// <summary>
        /// Holds the getter and setter pair for one settings type. Entries are stored as object in
        /// the cache because each one has a different generic argument, and GetSettingsAccessor
        /// casts them back.
        /// </summary>
        private class SettingsAccessor<TSettings>
        {
            public Func<TSettings> GetSettings;
            public Action<TSettings> UpdateSettings;
        }

        //================================================

        public IDictionary<WpfModelDataId, object> GetWpfPageModel() => _support.GetWpfPageModel();

        //================================================

        private readonly IBackendSupport _support;
        private readonly ComponentTracer _tracer = ComponentTracer.Get(CoreTraceComponents.UI);
        /// <summary>
        /// Keyed by settings type. Under concurrent first requests GetOrAdd may run the factory
        /// more than once, but only one accessor is kept and returned to all callers.
        /// </summary>
        private readonly ConcurrentDictionary<Type, object> _settingsAccessors = new ConcurrentDictionary<Type, object>();
    }
}
