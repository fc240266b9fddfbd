/*
 * Declares the calls that open web anti-virus views: the main settings page, three URL rule lists
 * built on a commitable settings value, and an editor for a single rule. The deferred-changes view
 * model is optional everywhere and defaults to null.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv;
using NorveVia.Kis.UI.Settings;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Services.Configurable;
using WebAvSettings = NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebAv.Settings;

namespace NorveVia.Kis.UI.WebAntiVirus.Services
{
    public interface IWebAntiVirusViewLauncher
    {
        void ShowWebAntiVirusSettings();
        void ShowWebAntivirusBlackList(ICommitableConfigurableValue<WebAvSettings> settings, IDefferedChangesViewModel defferedChangesViewModel = null);
        void ShowWebAntivirusTrustedUrls(ICommitableConfigurableValue<WebAvSettings> settings, IDefferedChangesViewModel defferedChangesViewModel = null);
        void ShowWebAntivirusWhiteList(ICommitableConfigurableValue<WebAvSettings> settings, IDefferedChangesViewModel defferedChangesViewModel = null);
        /// <summary>
        /// The edited rule comes back through commitCallback rather than a return value, so callers
        /// handle the result inside that callback.
        /// </summary>
        void EditUrlRule(Rule urlRule, Action<Rule> commitCallback, IDefferedChangesViewModel defferedChangesViewModel = null);
    }
}
