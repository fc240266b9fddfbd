/*
 * Holds process-wide localization settings in static fields: a base culture parsed by the Culture
 * setter, an optional override culture, and resource path, theme and icon settings.
 * LocalizationInfo and CultureInfo return the override when one is set and the base otherwise, and
 * every derived culture name reads through them. Culture, the override methods, CustomIconSuffix
 * and IsSubscriptionTerm call ReloadLocalization, which brings LocalizationManager in line with
 * FullCultureName and raises OnCultureChanged; the remaining setters only store and trace their
 * value. Culture must be set, or an override applied, before any culture name is read, because
 * both culture sources are null until then.
 */
namespace NorveVia.UI.Core.Localization.Engine
{
    using System;
    using System.Globalization;
    using System.Text;

    using NorveVia.UI.Core.Common;
    using NorveVia.UI.Core.CustomSkins;
    using NorveVia.UI.Core.FileSystem;
    using NorveVia.UI.Core.Log;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;
    using NorveVia.UI.Framework.UiKit.Localization;

    public static class LocalizationPropertiesManager
    {
        private static readonly ComponentTracer Tracer = ComponentTracer.Get(CoreTraceComponents.LocalizationEngine);

        /// <summary>
        /// Base culture name without its tail; only the trace message in RestoreOriginCulture reads
        /// it.
        /// </summary>
        private static string _culture;
        /// <summary>
        /// The two override fields are set and cleared together, by SetOverridedCulture and
        /// RestoreOriginCulture only.
        /// </summary>
        private static CultureInfo _overridedCulture;
        private static CultureWithCustomization _localizationInfo;

        private static CultureWithCustomization _overridedLocalizationInfo;
        private static string _customIconSuffix;
        private static ICustomSkinsSwitch _customSkinsSwitch;
        private static bool _isSubscriptionTerm;
        private static string _productSpecificFolder;
        private static string _customCultureTail;
        private static string _uiTheme;
        private static string _rootUri;
        private static string _customRootUri;
        private static bool _showLocalizationData;

        /// <summary>
        /// Пытаемся переопределить католь.
        /// </summary>
        /// <remarks>На данный момент нет способа узнать, какие католи поддерживаются приложением.
        /// Так что мы просто добавдяем Tail и проверяем работает или нет.</remarks>
        /// <seealso cref="LocalizationInfo"/>
        /// <param name="overidedCulture">Локализация, которую необходимо установить</param>
        public static void SetOverridedCulture(CultureInfo overidedCulture)
        {
            Guard.ArgumentIsNotNull(overidedCulture, nameof(overidedCulture));

            Tracer.TraceInformation($"Culture was overrided to: {overidedCulture.Name}");

            // The override name is parsed into its own CultureWithCustomization, so
            // LocalizationInfo and every derived name follow the override until it is cleared.
            _overridedCulture = overidedCulture;
            _overridedLocalizationInfo = new CultureWithCustomization(overidedCulture.Name);
            ReloadLocalization();
        }

        public static void RestoreOriginCulture()
        {
            Tracer.TraceInformation($"Culture is restored to: {_culture}");

            // The base info kept from the last Culture assignment becomes current again without
            // being parsed a second time.
            _overridedCulture = null;
            _overridedLocalizationInfo = null;
            ReloadLocalization();
        }

        public static string CustomCultureTail
        {
            get => _customCultureTail;

            private set
            {
                // Only the Culture setter writes the tail, and only a real change is traced;
                // nothing reloads here because Culture reloads afterwards.
                if (_customCultureTail != value)
                {
                    _customCultureTail = value;
                    Tracer.TraceInformation($"CustomCultureTail is set to '{_customCultureTail}'");
                }
            }
        }

        /// <summary>
        /// Значение тэга <c>productSpecific</c> в файле <c>culture.xml</c>.
        /// </summary>
        public static string ProductSpecificFolder
        {
            get => _productSpecificFolder;

            set
            {
                // Stored and traced on change only; no reload follows.
                if (_productSpecificFolder != value)
                {
                    _productSpecificFolder = value;
                    Tracer.TraceInformation($"ProductSpecificFolder is set to '{_productSpecificFolder}'");
                }
            }
        }

        public static string CustomIconSuffix
        {
            get => _customIconSuffix;

            set
            {
                if (_customIconSuffix != value)
                {
                    // Unlike the path and theme settings, a changed suffix triggers a reload;
                    // assigning an equal value does nothing.
                    _customIconSuffix = value;
                    Tracer.TraceInformation($"CustomIconSuffix is set to '{_customIconSuffix}'");
                    ReloadLocalization();
                }
            }
        }

        /// <summary>
        /// Объект для обработки кастомных скинов в различных ситуациях.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Для правильной работы нужно руками присвоить свойству при инициализации продукта
        /// соответсвующей реализацией интерфейса для офиса\домашнего.
        /// </para>
        /// <para>
        /// Поскольку результатом методов интерфейса является управление темой приложения, то данный интерфейс
        /// должен реализовываться в частном случае, для продукта, имеющего графическую подсистему.
        /// </para>
        /// </remarks>
        public static ICustomSkinsSwitch CustomSkinsSwitch
        {
            // The getter never returns null: with nothing assigned, or after null is assigned, it
            // creates and keeps a stub. ExceptionPolicy consults it before reporting an exception.
            get => _customSkinsSwitch ?? (_customSkinsSwitch = new CustomSkinsSwitchStub());

            set
            {
                // Compared by reference.
                if (_customSkinsSwitch != value)
                {
                    _customSkinsSwitch = value;
                    Tracer.TraceInformation($"Setting custom skins switch value. IsNull = {value == null}");
                }
            }
        }

        public static string UiTheme
        {
            get => _uiTheme;

            set
            {
                if (_uiTheme != value)
                {
                    _uiTheme = value;
                    Tracer.TraceInformation($"UiTheme is set to '{_uiTheme}'");
                }
            }
        }

        public static bool ShowLocalizationData
        {
            get => _showLocalizationData;

            set
            {
                // Every assignment is traced, even one that repeats the current value.
                _showLocalizationData = value;
                Tracer.TraceInformation($"ShowLocalizationData changed to {_showLocalizationData}");
            }
        }

        /// <summary>
        /// Значение тэга <c>rootUri</c> в файле <c>culture.xml</c>.
        /// </summary>
        public static string RootUri
        {
            get => _rootUri;
            set
            {
                // Traced on every assignment; nothing reloads.
                _rootUri = value;
                Tracer.TraceInformation($"RootUri changed to {_rootUri}");
            }
        }

        /// <summary>
        /// Дополнительный путь ресурсов
        /// </summary>
        public static string CustomRootUri
        {
            get => _customRootUri;
            set
            {
                _customRootUri = value;
                Tracer.TraceInformation($"CustomRootUri changed to {_customRootUri}");
            }
        }

        /// <summary>
        /// Параметры разбора культуры.
        /// <seealso cref="CultureInfo"/>.
        /// </summary>
        public static string Culture
        {
            // Reads through CultureInfo, so while an override is active it returns the override's
            // name: after Culture = en-US and SetOverridedCulture(de-DE) it reads de-DE.
            get => CultureInfo.Name;

            set
            {
                Tracer.TraceInformation($"Trying to set Culture to '{value}'");

                // _culture and the tail are read from the value just parsed, even when an
                // override is active.
                _localizationInfo = new CultureWithCustomization(value);
                _culture = _localizationInfo.CultureName;
                CustomCultureTail = _localizationInfo.Customization;

                Tracer.TraceInformation($"Culture changed to {CultureInfo.Name}");
                // With an override active, this assignment leaves FullCultureName unchanged, so
                // when the manager already shows that culture the reload only resets its cache.
                ReloadLocalization();
            }
        }

        /// <summary>
        /// True в случае, если требуется полная культура, т.к. затрагивается подписочный интерфейс.
        /// </summary>
        public static bool IsSubscriptionTerm
        {
            get => _isSubscriptionTerm;
            set
            {
                // Assigning the current value returns early, with no trace and no reload.
                if (_isSubscriptionTerm == value)
                {
                    {
                        return;
                    }
                }

                _isSubscriptionTerm = value;
                Tracer.TraceInformation($"IsSubcriptionTerm changed to {_isSubscriptionTerm}");
                ReloadLocalization();
            }
        }

        public static string CultureName => LocalizationInfo.CultureName;
        public static string FullCultureName => LocalizationInfo.FullCultureName;
        public static string InstalledCultureName => LocalizationInfo.InstalledCultureName;
        /// <summary>
        /// Takes the name of the override CultureInfo when one is set, and otherwise the full name
        /// from the current localization info.
        /// </summary>
        public static string OverridableFullCultureName => _overridedCulture?.Name ?? FullCultureName;

        /// <summary>
        /// Override first, base otherwise; null if neither Culture nor an override has been set,
        /// and the derived names above then throw.
        /// </summary>
        public static CultureWithCustomization LocalizationInfo => _overridedLocalizationInfo ?? _localizationInfo;
        /// <summary>
        /// Prefers the override CultureInfo object itself over the one held by the localization
        /// info.
        /// </summary>
        public static CultureInfo CultureInfo => _overridedCulture ?? LocalizationInfo.Culture;

        /// <summary>
        /// Reads Culture and the culture names, so a culture must be set first; writes a single
        /// multi-line trace entry.
        /// </summary>
        public static void TraceLocalization()
        {
            StringBuilder log = new StringBuilder();
            log.AppendLine($"{nameof(RootUri)} = \"{RootUri}\"");
            log.AppendLine($"{nameof(CustomRootUri)} = \"{CustomRootUri}\"");
            log.AppendLine($"{nameof(CustomIconSuffix)} = \"{CustomIconSuffix}\"");
            log.AppendLine($"{nameof(ProductSpecificFolder)} = \"{ProductSpecificFolder}\"");
            log.AppendLine($"{nameof(UiTheme)} = \"{UiTheme}\"");
            log.AppendLine($"{nameof(Culture)} = {Culture}");
            log.AppendLine($"{nameof(CultureName)} = {CultureName}");
            log.AppendLine($"{nameof(FullCultureName)} = {FullCultureName}");
            log.AppendLine($"{nameof(OverridableFullCultureName)} = {OverridableFullCultureName}");
            log.AppendLine($"{nameof(CustomCultureTail)} = {CustomCultureTail}");

            Tracer.TraceInformation(log.ToString());
        }

        /// <summary>
        /// Starts with an empty handler, so it can be invoked without a null check.
        /// </summary>
        public static event Action OnCultureChanged = () => { };

        private static void ReloadLocalization()
        {
            Tracer.TraceInformation("Reload localization");

            // Before LocalizationManager is initialized, only the event is raised.
            if (LocalizationManager.IsInitialized)
            {
                // Example: the manager shows en-US and FullCultureName is en-US, so only the cache
                // is reset; if FullCultureName had become de-DE, the culture would be changed
                // instead.
                if (LocalizationManager.DisplayCulture.FullLocalization == FullCultureName)
                {
                    LocalizationManager.ResetCache();
                }
                else
                {
                    LocalizationManager.ChangeCulture(FullCultureName);
                }
            }

            // Raised on every reload, including those that only reset the cache.
            OnCultureChanged();
        }
    }
}
