/*
 * Keeps today's count of blocked personal-information items for a words-tracking statistics view.
 * It also offers commands that open the words-tracking settings or the words-tracking report. The
 * count arrives through a callback registered on the shared statistics object, and each callback
 * raises a property change for it. Both commands ask the retriever for the user id when they run,
 * so they follow whatever user it returns at that moment.
 */
using System;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Kis.UI.ParentalControl.Service;
using NorveVia.Kis.UI.Reports.DataAccess.ParentalControl.Statistics;
using System.Windows.Input;
using NorveVia.UI.Framework.Guards;
using NorveVia.Kis.UI.Services.ParentalControl;
using NorveVia.Kis.UI.Services.ViewNavigation;

namespace NorveVia.Kis.UI.ParentalControl.ViewModel.Reports.WordsTracking
{
    public sealed class WordsTrackingStatisticsViewModel : AutoUpdateStatisticsViewModel
    {
        public WordsTrackingStatisticsViewModel(ParentalControlReportStatisticsForToday parentalControlReportStatistics, IUserIdRetriever userIdRetriever, Func<ViewNavigator> viewLauncher)
            : base(parentalControlReportStatistics)
        {
            // The base constructor has already received this argument before this guard runs.
            Guard.ArgumentIsNotNull(parentalControlReportStatistics, "parentalControlReportStatistics");
            Guard.ArgumentIsNotNull(userIdRetriever, "userIdRetriever");
            Guard.ArgumentIsNotNull(viewLauncher, "viewLauncher");

            // Only PersonalInfoControlStatistics updates reach this view model.
            // BlockedPersonalInformationCount stays 0 until the first callback arrives.
            ParentalControlReportStatistics.SetCallback<PersonalInfoControlStatistics>(OnPersonalInfoControlStatisticsChanged);
            ShowSettingsCommand = new DelegateCommand(() => viewLauncher().ShowParentalControlSettingsForUser(Settings.SettingsTabId.WordsTracking, userIdRetriever.GetUserId()));
            ShowReportCommand = new DelegateCommand(() => viewLauncher().ShowWordsTrackingReportForUser(userIdRetriever.GetUserId()));
        }

        public uint BlockedPersonalInformationCount { get; private set; }

        public ICommand ShowSettingsCommand { get; }

        public ICommand ShowReportCommand { get; }

        private void OnPersonalInfoControlStatisticsChanged(PersonalInfoControlStatistics personalInfoControlStatistics)
        {
            Guard.ArgumentIsNotNull(personalInfoControlStatistics, "personalInfoControlStatistics");

            // The property has a private setter with no notification of its own, so the change is
            // raised explicitly on the next line.
            BlockedPersonalInformationCount = personalInfoControlStatistics.Count;
            RaisePropertyChanged(nameof(BlockedPersonalInformationCount));
        }
    }
}
