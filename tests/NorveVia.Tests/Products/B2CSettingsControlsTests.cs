using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.Zalsalio.Ksn;
using NorveVia.Platform.NativeInterop.Eka.Zalsalio.Ipm;
using NorveVia.Zalsalio.UI.B2C.Settings.ViewModel;
using NorveVia.Zalsalio.UI.Common.Controls.SettingsBlockControls.General.ViewModel;
using NorveVia.Zalsalio.UI.Database.Services.PasswordSecurity;
using NorveVia.Zalsalio.UI.Settings.CompatibilityLayer;
using NorveVia.Zalsalio.UI.Settings.Services;
using NorveVia.Zalsalio.UI.Statistics.UI.Interfaces;
using Xunit;

namespace NorveVia.Tests.Products
{
    /// <summary>
    /// 052's IPM and vulnerability-check settings: the IPM switch shows on only for a forced mode the
    /// client reports; a changed value is sent to statistics as old and new, applied, and saved once,
    /// and setting the current value again does nothing.
    /// </summary>
    public class B2CSettingsControlsTests
    {
        private sealed class Log : IUiStatisticsSender, ISettingsUpdateNotifier
        {
            public List<string> Entries { get; } = new List<string>();

            public void Send<T>(string fieldName, T oldValue, T newValue) => Entries.Add($"{fieldName}:{oldValue}->{newValue}");

            public void NotifyAboutSettingsSave() => Entries.Add("saved");
        }

        private sealed class IpmClient : IClient
        {
            private readonly Log _log;

            public IpmClient(Log log) => _log = log;

            public bool Answers { get; set; } = true;

            public Mode Current { get; set; }

            public bool GetCurrentState(ref Mode mode)
            {
                mode = Current;
                return Answers;
            }

            public bool Switch(Mode mode)
            {
                _log.Entries.Add($"switch:{mode}");
                return true;
            }

            public T QueryInterface<T>() => default;

            public void Dispose()
            {
            }
        }

        private sealed class PasswordSecurity : IPasswordSecurityProvider, ICompatibilitySettingsManager, ICompatibilityLayerSettings<KsnSettings>
        {
            private readonly Log _log;

            public PasswordSecurity(Log log) => _log = log;

            public bool IsCompromisedPasswordCheckEnabled { get; set; }

            public void EnableCompromisedPasswordCheck(bool enable)
            {
                _log.Entries.Add($"enable:{enable}");
                IsCompromisedPasswordCheckEnabled = enable;
            }

            public Task UpdateCacheAsync()
            {
                _log.Entries.Add("cache");
                return Task.CompletedTask;
            }

            public ICompatibilityLayerSettings<KsnSettings> KsnSettings => this;

            public event EventHandler Changed;

            public void RaiseChanged() => Changed?.Invoke(this, EventArgs.Empty);
        }

        [Theory]
        [InlineData(true, Mode.forced, true)]
        [InlineData(true, Mode.none, false)]
        [InlineData(false, Mode.forced, false)]
        public void IpmShowsOnOnlyForAForcedModeTheClientReports(bool answers, Mode mode, bool shown)
        {
            var viewModel = new IpmControlViewModel(new Log(), new IpmClient(new Log()) { Answers = answers, Current = mode }, new Lazy<ISettingsUpdateNotifier>(new Log()));

            Assert.Equal(shown, viewModel.ShowIpm);
        }

        [Fact]
        public void IpmChangeIsSentSwitchedAndSavedOnce()
        {
            var log = new Log();
            var viewModel = new IpmControlViewModel(log, new IpmClient(log), new Lazy<ISettingsUpdateNotifier>(log));

            viewModel.ShowIpm = true;
            viewModel.ShowIpm = true;
            viewModel.ShowIpm = false;

            Assert.Equal(new[] { $"{StatisticFieldNames.ShowIpm}:False->True", "switch:forced", "saved", $"{StatisticFieldNames.ShowIpm}:True->False", "switch:none", "saved" }, log.Entries);
        }

        [Fact]
        public void CompromisedCheckChangeIsSentEnabledSavedAndRecachedOnce()
        {
            var log = new Log();
            var security = new PasswordSecurity(log);
            var viewModel = new CompromisedCheckControlViewModel(null, log, security, security, new Lazy<ISettingsUpdateNotifier>(log));
            var changed = new List<string>();
            viewModel.PropertyChanged += (_, e) => changed.Add(e.PropertyName);

            viewModel.IsPasswordCompromisedCheckEnabled = false;
            viewModel.IsPasswordCompromisedCheckEnabled = true;
            security.RaiseChanged();

            Assert.Equal(new[] { $"{StatisticFieldNames.IsPasswordCompromisedCheckEnabled}:False->True", "enable:True", "saved", "cache" }, log.Entries);
            Assert.Equal(new[] { "IsPasswordCompromisedCheckEnabled", "IsPasswordCompromisedCheckEnabled" }, changed);
        }
    }
}
