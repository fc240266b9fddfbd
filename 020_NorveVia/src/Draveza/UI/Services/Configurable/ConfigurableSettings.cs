/*
 * Exposes one value taken from a settings object as a configurable value that can be edited, then
 * committed back into the settings. The value is read through the accessor at construction and
 * re-read whenever the settings raise Changed. Commit writes pending edits through Apply and the
 * updater while change events are suppressed. It then replays one Changed notification if any
 * arrived meanwhile, so the value is re-read from the settings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;

using NorveVia.UI.Core.Services.Configurable;
using NorveVia.UI.Framework.Disposables;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Platform.Services.Settings;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.Services.Configurable
{
    [SuppressMessage("ReSharper", "UseObjectOrCollectionInitializer", Justification = "Performance optimization")]
    internal class ConfigurableSettings<TSettings, TValue> : ConfigurableValue<TValue>, ICommitableConfigurableValue<TValue>
    {
        public ConfigurableSettings(ISettings<TSettings> settingMonitor,
            Func<TSettings, TValue> valueAccessor,
            Action<TSettings, TValue> valueUpdater,
            Func<TValue, TValue> clone) : base(clone)
        {
            Guard.ArgumentIsNotNull(settingMonitor, nameof(settingMonitor));
            Guard.ArgumentIsNotNull(valueAccessor, nameof(valueAccessor));
            Guard.ArgumentIsNotNull(valueUpdater, nameof(valueUpdater));

            _settingMonitor = settingMonitor;
            _valueAccessor = valueAccessor;
            _valueUpdater = valueUpdater;
            
            // The handler is attached before the first read, so the value tracks every later
            // settings change for the life of this object.
            _settingMonitor.Changed += OnSettingsChanged;
            InitializeSourceValue(valueAccessor(_settingMonitor.GetSettings()));
        }

        public void Commit()
        {
            if (!HasChanges) return;
            
            // While the returned scope is open, _suppressLevel is above zero and OnSettingsChanged
            // only records that an event occurred instead of re-reading the settings.
            using(SupressSettingsChangedEvents())
            {
                var value = GetModificator();
                _settingMonitor.Apply(s =>
                {
                    var settingValue = _valueAccessor(s);
                    // The pending edits are applied to the value read from the settings being
                    // applied, and the updater then stores that value back into them.
                    value(settingValue);
                    _valueUpdater(s, settingValue);
                });
                ClearConfigurators();
                UpdateValue(Value);
            }
            
            // Set only by an event swallowed during suppression, for example one raised by Apply
            // above; the replay runs after the scope is disposed so it is not swallowed again.
            if(_existSuppressedEvents)
                OnSettingsChanged(_settingMonitor, EventArgs.Empty);
        }

        private void OnSettingsChanged(object sender, EventArgs e)
        {
            if (_suppressLevel != 0)
            {
                _existSuppressedEvents = true;
                return;
            }
            
            UpdateValue(_valueAccessor(_settingMonitor.GetSettings()));
            // Clearing the flag here, outside suppression, stops a later Commit from replaying an
            // event that was already handled.
            _existSuppressedEvents = false;
        }

        private IDisposable SupressSettingsChangedEvents()
        {
            // Interlocked keeps the counter consistent if suppression scopes are opened or closed
            // on several threads; nested scopes simply raise the level further.
            Interlocked.Increment(ref _suppressLevel);
            return Disposable.Create(() => Interlocked.Decrement(ref _suppressLevel));
        }

        private readonly ISettings<TSettings> _settingMonitor;
        private readonly Func<TSettings, TValue> _valueAccessor;
        private readonly Action<TSettings, TValue> _valueUpdater;
        private bool _existSuppressedEvents;

        private int _suppressLevel = 0;
    }
}
