/*
 * Controls the custom UI skin. Whether a custom skin can be offered is decided once, from the
 * current UI culture, when the object is built. The enabled state is read from and written to the
 * native skin storage, and a failing result code is only traced. The ICustomSkinsSwitch members
 * run actions and, if one throws while a custom skin is enabled, turn the skin off and restart the
 * GUI. A static flag ensures that at most one such restart is requested per process, across all
 * instances.
 */
namespace NorveVia.Kis.UI.Services {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Platform.NativeInterop.Eka;
    using Platform.NativeInterop.Eka.Ui;
    using Platform.NativeInterop.Eka.Ui.Services;
    using NorveVia.UI.Core.CustomSkins;
    using NorveVia.UI.Core.Localization.Engine;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    public sealed class UiSkinStorage : ICustomSkinsSwitch
    {
        /// <summary>
        /// Shared tracer under the "UiSkins" category; it receives every warning this class writes.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("UiSkins");

        /// <summary>
        /// Static, so a restart requested by any instance makes later
        /// DisableCustomSkinDueToException calls on every instance return true without acting.
        /// </summary>
        private static bool _isRestartRequested;
        private readonly string[] _customSkinAvailableLocales =
        {
            "ru-ru", "ru-ru-xtestbank", "ru-ru-xforum", "ru-un", "ru-un-xtestbank", "ru-un-xforum"
        };

        /// <summary>
        /// Both native services are wrapped in Lazy, so each factory delegate runs on the first use
        /// of its service, not in the constructor.
        /// </summary>
        private readonly Lazy<ISkinStorage> _skinStorage;
        private readonly Lazy<IProductController> _productController;
        private readonly ISkinStorageController _skinStorageController;

        public UiSkinStorage(Func<IProductController> productController, Func<ISkinStorage> skinStorage,
            ISkinStorageController skinStorageController)
        {
            Guard.ArgumentIsNotNull(productController, nameof(productController));
            Guard.ArgumentIsNotNull(skinStorage, nameof(skinStorage));
            Guard.ArgumentIsNotNull(skinStorageController, nameof(skinStorageController));

            _productController = new Lazy<IProductController>(productController);
            _skinStorage = new Lazy<ISkinStorage>(skinStorage);
            _skinStorageController = skinStorageController;
            // The comparison ignores case, so a culture of "RU-RU" matches "ru-ru"; any culture
            // outside the list leaves custom skins unavailable.
            IsCustomSkinAvailable = _customSkinAvailableLocales.Any(locale =>
                LocalizationPropertiesManager.Culture.Equals(locale, StringComparison.InvariantCultureIgnoreCase));
        }

        public bool IsCustomSkinAvailable { get; }

        public bool CustomSkinEnabled
        {
            get
            {
                // If the native call fails, the warning is traced and whatever value is in
                // isSkinEnabled is returned, which is false unless the call set it.
                bool isSkinEnabled = false;
                var result = _skinStorage.Value.IsSkinEnabled(ref isSkinEnabled);
                if (result != ResultCode.sOk)
                {
                    Tracer.TraceWarning($"{nameof(ISkinStorage.IsSkinEnabled)} call failed with {result}");
                }
                return isSkinEnabled;
            }
            // The setter is private; the only caller in this class is
            // DisableCustomSkinDueToException.
            private set
            {
                var result = _skinStorage.Value.SetUseStoredSkin(value);
                if (result != ResultCode.sOk)
                {
                    Tracer.TraceWarning($"{nameof(ISkinStorage.SetUseStoredSkin)} call failed with {result}");
                }
            }
        }

        void ICustomSkinsSwitch.DoAndDisableCustomSkinIfException(Action action)
        {
            // The action is guarded only when a custom skin is enabled; otherwise its exceptions
            // reach the caller unchanged.
            if (_skinStorageController.IsCustomSkinEnabled())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Tracer.TraceWarning($"Action execute with exception, custom skin will be disabled. Exception: {e}");
                    ((ICustomSkinsSwitch)this).DisableCustomSkinDueToException(e);
                }

            }
            else
            {
                action();
            }
        }

        bool ICustomSkinsSwitch.DisableCustomSkinDueToException(Exception exception)
        {
            if (_isRestartRequested)
            {
                Tracer.TraceWarning($"Disable custom skins and restart product are ignored because of restart is already requested. Exception: {exception}");
                return true;
            }
            // This returns false, with nothing changed, when no custom skin is enabled.
            if (_skinStorageController.IsCustomSkinEnabled())
            {
                Tracer.TraceWarning($"Disable custom skins due to Exception: {exception}");
                // The skin is switched off before the restart, so the restarted GUI starts without
                // it. The flag is set last to block repeated restarts.
                CustomSkinEnabled = false;
                _productController.Value.RestartGui(new List<string>());
                _isRestartRequested = true;
                return true;
            }
            
            return false;
        }
    }
}
