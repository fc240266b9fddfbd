/*
 * Groups the four usage-statistics view models shown on the account page and starts or stops their
 * automatic refresh together. The constructor rejects null arguments and exposes each model as a
 * property. It also collects the same instances into a private list, in the order computer,
 * applications, internet, words tracking. StartAutoUpdate and StopAutoUpdate walk that list and
 * forward the call to each model.
 */
using System.Collections.Generic;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Applications;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Computer;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.Internet;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.WordsTracking;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.ParentalControl.ViewModel.Reports;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel
{
    public sealed class AccountMainPageViewModelComponents
    {
        public AccountMainPageViewModelComponents(ComputerUsageStatisticsViewModel computerUsageStatisticsViewModel,
                                                  ApplicationsUsageStatisticsViewModel applicationsUsageStatisticsViewModel,
                                                  InternetUsageStatisticsViewModel internetUsageStatisticsViewModel,
                                                  WordsTrackingStatisticsViewModel wordsTrackingStatisticsViewModel)
        {
            Guard.ArgumentIsNotNull(computerUsageStatisticsViewModel);
            Guard.ArgumentIsNotNull(applicationsUsageStatisticsViewModel);
            Guard.ArgumentIsNotNull(internetUsageStatisticsViewModel);
            Guard.ArgumentIsNotNull(wordsTrackingStatisticsViewModel);

            ComputerUsageStatisticsViewModel = computerUsageStatisticsViewModel;
            ApplicationsUsageStatisticsViewModel = applicationsUsageStatisticsViewModel;
            InternetUsageStatisticsViewModel = internetUsageStatisticsViewModel;
            WordsTrackingStatisticsViewModel = wordsTrackingStatisticsViewModel;

            // The list holds the same instances the properties return, so starting or stopping
            // through it affects the models the page binds to. Each model must be assignable to
            // AutoUpdateStatisticsViewModel for this initializer to compile.
            _autoUpdateTodayStatisticsViewModels = new List<AutoUpdateStatisticsViewModel>
            {
                ComputerUsageStatisticsViewModel,
                ApplicationsUsageStatisticsViewModel,
                InternetUsageStatisticsViewModel,
                WordsTrackingStatisticsViewModel
            };
        }

        public ComputerUsageStatisticsViewModel ComputerUsageStatisticsViewModel { get; private set; }

        public ApplicationsUsageStatisticsViewModel ApplicationsUsageStatisticsViewModel { get; private set; }

        public InternetUsageStatisticsViewModel InternetUsageStatisticsViewModel { get; private set; }

        public WordsTrackingStatisticsViewModel WordsTrackingStatisticsViewModel { get; private set; }

        public void StartAutoUpdate()
        {
            // Starts each model in list order. If one model throws, the loop ends there and the
            // models after it are not started.
            _autoUpdateTodayStatisticsViewModels.ForEach(StartAutoUpdate);
        }

        public void StopAutoUpdate()
        {
            _autoUpdateTodayStatisticsViewModels.ForEach(StopAutoUpdate);
        }

        /// <summary>
        /// The static helpers let ForEach take a method group matching
        /// Action&lt;AutoUpdateStatisticsViewModel&gt;. The parameterless public overload does not
        /// fit that delegate.
        /// </summary>
        private static void StartAutoUpdate(AutoUpdateStatisticsViewModel autoUpdateStatisticsViewModel)
        {
            autoUpdateStatisticsViewModel.StartAutoUpdate();
        }

        static void StopAutoUpdate(AutoUpdateStatisticsViewModel autoUpdateStatisticsViewModel)
        {
            autoUpdateStatisticsViewModel.StopAutoUpdate();
        }

        /// <summary>
        /// Built once in the constructor and never reassigned or modified afterwards.
        /// </summary>
        private readonly List<AutoUpdateStatisticsViewModel> _autoUpdateTodayStatisticsViewModels;
    }
}
