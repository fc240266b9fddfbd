/*
 * Declares the launcher for anti-spam views: the general settings view and editors for allowed and
 * blocked phrases, allowed and blocked senders, and obscene words. Each list editor receives the
 * AsBwList value to edit together with a deferred-changes view model.
 */
using NorveVia.Kis.UI.Settings;
using NorveVia.Platform.NativeInterop.Structs;
using NorveVia.UI.Core.Services.Configurable;

namespace NorveVia.Kis.UI.AntiSpam.Services{
    public interface IAntiSpamViewLauncher
    {
        void ShowAntiSpamSettings();
        void ShowAntiSpamAllowedPhrases(ICommitableConfigurableValue<AsBwList> settings, IDefferedChangesViewModel defferedChangesViewModel);
        /// <summary>
        /// Unlike the other list editors, this one also receives the AntispamSettings value.
        /// </summary>
        void ShowAntiSpamAllowedSender(
            ICommitableConfigurableValue<AntispamSettings> antispamSettings,
            ICommitableConfigurableValue<AsBwList> settings,
            IDefferedChangesViewModel defferedChangesViewModel);
        void ShowAntiSpamBlockedPhrases(ICommitableConfigurableValue<AsBwList> settings, IDefferedChangesViewModel defferedChangesViewModel);
        void ShowAntiSpamBlockedSenders(ICommitableConfigurableValue<AsBwList> settings, IDefferedChangesViewModel defferedChangesViewModel);
        void ShowAntiSpamObsceneWords(ICommitableConfigurableValue<AsBwList> settings, IDefferedChangesViewModel defferedChangesViewModel);
    }
}
