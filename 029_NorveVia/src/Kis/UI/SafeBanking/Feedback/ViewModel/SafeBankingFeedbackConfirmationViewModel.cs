/*
 * Backs the feedback confirmation dialog: it holds the confirmation type, a list of selectable
 * symptoms, the user's description and star rating, and commands to send the feedback and to open
 * the privacy page. The constructor fetches symptom ids from SafeMoneyFeedback and keeps those
 * listed in _visibleSymptoms. It wraps each kept id in a SafeBankingFeedbackSymptom whose
 * selection calls back into OnSelectedSymptomChanged, so at most one symptom stays selected.
 * SendFeedback reads the current selection, description and rating at the moment it runs and
 * passes them to the injected sender.
 */
using NorveVia.Kis.UI.SafeBanking.Service;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Services.ViewNavigation;
using NorveVia.Kis.UI.Visuals.Enums;
using NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel
{
    public sealed class SafeBankingFeedbackConfirmationViewModel : BaseViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Confirmation Type.
        /// </summary>
        public SafeBankingFeedbackConfirmationType Type { get; private set; }

        /// <summary>
        /// Collection indicates suitable symptoms to be represent within symptom collection.
        /// </summary>
        private readonly string[] _visibleSymptoms = new[]
        {
            "Feedback_FeatureNotUsed",
            "Feedback_WorkingSlowly",
            "Feedback_NotWorking",
            "Feedback_OtherProblem"
        };

        /// <summary>
        /// Malfunction symptoms collection. 
        /// </summary>
        public ObservableCollection<SafeBankingFeedbackSymptom> Symptoms { get; private set; }

        private string _description;

        /// <summary>
        /// User feedback description.
        /// </summary>
        public string Description
        {
            get => _description;
            set
            {
                // Equal values return early so bindings are only notified on a real change; Rating
                // below follows the same rule.
                if (_description == value)
                {
                    return;
                }

                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        /// <summary>
        /// Holds the enum's default value until the user picks a rating; it is sent as its integer
        /// value.
        /// </summary>
        private StarsAmount _rating;

        /// <summary>
        /// User rating.
        /// </summary>
        public StarsAmount Rating
        {
            get => _rating;
            set
            {
                if (_rating == value)
                {
                    return;
                }

                _rating = value;
                RaisePropertyChanged(nameof(Rating));
            }
        }

        /// <summary>
        /// Command to show Daldario Privacy Policy statement.
        /// </summary>
        public ICommand ShowPrivacyPolicy { get; private set; }

        /// <summary>
        /// Command to send feedback.
        /// </summary>
        public ICommand SendFeedback { get; private set; }

        /// <summary>
        /// SafeBankingFeedbackConfirmationViewModel class constructor.
        /// </summary>
        /// <param name="type">Confirmation Type.</param>
        /// <param name="safeMoneyFeedback">Provider of malfunction symptoms and rating conversion.</param>
        /// <param name="sender">Sender of the feedback.</param>
        /// <param name="viewNavigator">Kis ViewNavigator.</param>
        /// <param name="productUrlProvider">Provider of product url links.</param>
        public SafeBankingFeedbackConfirmationViewModel(
            SafeBankingFeedbackConfirmationType type,
            SafeMoneyFeedback safeMoneyFeedback,
            IFeedbackSender sender,
            ViewNavigator viewNavigator,
            ProductUrlProvider productUrlProvider)
        {
            Guard.ArgumentIsNotNull(safeMoneyFeedback);
            Guard.ArgumentIsNotNull(sender);
            Guard.ArgumentIsNotNull(viewNavigator);
            Guard.ArgumentIsNotNull(productUrlProvider);

            Type = type;

            var malfunctionSymptoms = safeMoneyFeedback.GetMalfunctionSymptomIds();

            // Service order is kept and unlisted ids are dropped: for ids [Feedback_NotWorking, X,
            // Feedback_FeatureNotUsed] the list holds two entries, NotWorking then FeatureNotUsed.
            Symptoms = new ObservableCollection<SafeBankingFeedbackSymptom>(malfunctionSymptoms
                .Where(symptom => _visibleSymptoms.Contains(symptom))
                .Select(symptom => new SafeBankingFeedbackSymptom(symptom, OnSelectedSymptomChanged)));

            // The trace lists every id from the service, including those filtered out of Symptoms.
            Tracer.TraceInformation($"Create feedback: Type = {Type}, MalfunctionSymptoms = [{string.Join(", ", malfunctionSymptoms)}]");
            SendFeedback = new DelegateCommand(() =>
            {
                // The sender is asked again on each send; when it refuses, the command returns
                // without sending or tracing anything.
                if (!sender.CanSendFeedback())
                {
                    return;
                }

                // With no symptom selected, MalfunctionSymptom is sent as an empty string.
                var selectedSymptom = Symptoms.FirstOrDefault(s => s.IsSelected);
                // Url is always None from this dialog, UserPid is the current process id, and the
                // star rating is mapped by SafeMoneyFeedback from its integer value.
                var feedbackInfo = new FeedbackInfo
                {
                    Url = Option.None<string>(),
                    MalfunctionSymptom = selectedSymptom != null ? selectedSymptom.Id : string.Empty,
                    UserDescription = _description,
                    UserPid = Environment.ProcessId,
                    FeedbackRating = safeMoneyFeedback.ConvertRating((int)_rating)
                };

                Tracer.TraceInformation($"Send feedback: Rating = {feedbackInfo.FeedbackRating}, MalfunctionSymptom = {feedbackInfo.MalfunctionSymptom}");
                sender.SendFeedback(feedbackInfo);
            });

            ShowPrivacyPolicy = new NavigateExternalCommand(() => WebBrowserLauncher
                .OpenInDefaultBrowserAsync(productUrlProvider.SafeMoneyFeedbackPrivacy()));
        }

        /// <summary>
        /// Callback for symptom selection change handling.
        /// </summary>
        /// <param name="id">Selected symptom id.</param>
        private void OnSelectedSymptomChanged(string id)
        {
            // Clears every symptom other than the one just selected. Clearing does not call back,
            // because SafeBankingFeedbackSymptom invokes the callback only when set to true, so
            // there is no recursion. Selecting B while A is selected sets A to false and leaves B
            // on.
            IEnumerable<SafeBankingFeedbackSymptom> symptoms = Symptoms.Where(symptom => symptom.Id != id);
            foreach (SafeBankingFeedbackSymptom symptom in symptoms)
            {
                symptom.IsSelected = false;
            }
        }

        /// <summary>
        /// Shares the "SafeMoney" component name with the factory's tracer.
        /// </summary>
        private static readonly ComponentTracer Tracer = ComponentTracer.Get("SafeMoney");
    }
}
