/*
 * Builds the reset-settings wizard as a page state machine on the shared WizardTemplateViewModel,
 * starting at the greetings page. Moving on from the greetings page shows the hosts-check page
 * only when hosts are listed; otherwise the reset is committed at once and the finish page
 * follows. Committing runs ResetAllSettings off the UI thread and writes the outcome into the
 * status holder the finish page was created with.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Common.Wizards.ViewModel;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.UI.Platform.Services.Settings;

namespace NorveVia.Kis.UI.Wizards.ResetSettings.ViewModel
{
    public sealed class ResetSettingsWizardViewModel : BaseViewModel
    {
        public ResetSettingsWizardViewModel(
            WizardTemplateViewModel templateViewModel,
            ISettingsControlFacade settingsControlFacade,
            GreetingsPageViewModel greetingsPage,
            CheckHostsPageViewModel checkHostsPage,
            ResetSettingsStatusHolder resetSettingsStatus,
            Func<ResetSettingsStatusHolder, FinishPageViewModel> finishPageViewModelFactory)
        {
            WizardTemplate = Guard.EnsureArgumentIsNotNull(templateViewModel, nameof(templateViewModel));
            Guard.ArgumentIsNotNull(settingsControlFacade, nameof(settingsControlFacade));
            Guard.ArgumentIsNotNull(greetingsPage, nameof(greetingsPage));
            Guard.ArgumentIsNotNull(checkHostsPage, nameof(checkHostsPage));

            ResetStatus = resetSettingsStatus;

            // The finish page is created with the same holder exposed as ResetStatus, so it shows
            // the result that CommitSettings writes.
            var finishPage = finishPageViewModelFactory(resetSettingsStatus);

            void CommitSettings()
            {
                // Because this method is async void, CommitSettings returns before the reset
                // finishes. The reset runs on a pool thread, and the status is set only after it
                // completes.
                async void CommitSettingsAsync()
                {
                    var resetKnowledgebaseResult = await Task.Run(settingsControlFacade.ResetAllSettings);
                    // Only sOk counts as success; every other result code maps to Failed.
                    resetSettingsStatus.Value = resetKnowledgebaseResult == ResultCode.sOk ? ResetSettingsStatus.Suceeded : ResetSettingsStatus.Failed;
                }

                CommitSettingsAsync();
            }

            // The two MoveNext guards are opposites, so exactly one transition applies for any
            // given Hosts content.
            var selectSettingsPage = WizardTemplate.AddPage(greetingsPage, new PageStateAction(() => { }))
               .AddTransition(new PageTransition
               {
                   TransitionEvent = PageTransitionEvent.MoveNext,
                   Guard = () => checkHostsPage.Hosts.Any(),
                   Destination = checkHostsPage,
               })
               .AddTransition(new PageTransition
               {
                   TransitionEvent = PageTransitionEvent.MoveNext,
                   Guard = () => !checkHostsPage.Hosts.Any(),
                   TransitionAction = CommitSettings,
                   Destination = finishPage,
               });
            // OnExitHandler is passed as this state's second action, which ties the hosts cleanup
            // to this page's state. MoveNext from here then commits the reset.
            var checkHostsState = WizardTemplate.AddPage(checkHostsPage, new PageStateAction(() => { }, checkHostsPage.OnExitHandler))
               .AddTransition(new PageTransition
               {
                   TransitionEvent = PageTransitionEvent.MoveNext,
                   TransitionAction = CommitSettings,
                   Destination = finishPage,
               });
            checkHostsState.AddTransition(new PageTransition
            {
                TransitionEvent = PageTransitionEvent.MoveBack,
                Destination = greetingsPage,
            });

            var finishPageState = WizardTemplate.AddPage(finishPage, PageStateAction.Empty)
                .AddTransition(new PageTransition
                {
                    TransitionEvent = PageTransitionEvent.MoveNext,
                });
            finishPageState
                .AddTransition(new PageTransition
                {
                    TransitionEvent = PageTransitionEvent.MoveBack,
                    Destination = greetingsPage,
                });
            WizardTemplate.SetStartPage(greetingsPage);
        }

        public WizardTemplateViewModel WizardTemplate { get; }

        public ResetSettingsStatusHolder ResetStatus { get; }
    }
}
