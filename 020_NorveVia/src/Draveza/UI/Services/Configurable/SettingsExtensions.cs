using System;

using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Services.Configurable
{
    public static partial class SettingsExtensions
    {
        public static ICommitableConfigurableValue<TSettings> BeginCommitableTransaction<TSettings>(
            this ISettings<TSettings> settingsMonitor, Action<TSettings, TSettings>? advancedCopy = null)
        {
            Guard.ArgumentIsNotNull(settingsMonitor, nameof(settingsMonitor));
            // Whole-settings edit: the accessor returns the settings object itself and the updater
            // does nothing, because edits are applied in place.
            return new ConfigurableSettings<TSettings, TSettings>(settingsMonitor, 
                s => s, 
                (_, __) => { }, 
                MakeCloner(advancedCopy));
        }
        
        public static ICommitableConfigurableValue<TValue> BeginCommitableTransaction<TSettings, TValue>(
            this ISettings<TSettings> settingsMonitor, Func<TSettings, TValue> valueAccessor,
            Action<TSettings, TValue> valueUpdater, Action<TValue, TValue>? advancedCopy = null)
        {
            Guard.ArgumentIsNotNull(settingsMonitor, nameof(settingsMonitor));
            return new ConfigurableSettings<TSettings, TValue>(settingsMonitor, valueAccessor, valueUpdater, MakeCloner(advancedCopy));
        }
        
        /// <summary>
        /// The optional advanced copy runs after the base clone, receiving source then clone, to
        /// copy what the base clone misses.
        /// </summary>
        private static Func<T, T> MakeCloner<T>(Action<T, T>? advancedCopy)
        {
            var cloner = GetBaseCloner<T>();
            return advancedCopy is null
                ? cloner
                : (settings) =>
                {
                    var clonedValue = cloner(settings);
                    advancedCopy(settings, clonedValue);
                    return clonedValue;
                };
        }

        /// <summary>
        /// Only Prague or Eka struct types can be cloned; any other type throws when the
        /// transaction is created.
        /// </summary>
        private static Func<T, T> GetBaseCloner<T>()
        {
            return IsPragueStruct<T>() ? ClonePragueStruct : 
                IsEkaStruct<T>() ? CloneEkaStruct : 
                throw new NotSupportedException($"Type of {typeof(T)} not supported");
        }

        private static bool IsPragueStruct<T>() => typeof(PragueStruct).IsAssignableFrom(typeof(T));

        private static bool IsEkaStruct<T>() => typeof(EkaStruct).IsAssignableFrom(typeof(T));


        /// <summary>
        /// Relies on a deep copy so edits to the clone never touch the source.
        /// </summary>
        private static T CloneEkaStruct<T>(T source) => (T)(object) EkaStructHelper.DeepCopy((EkaStruct) (object) source);
    }
}
