/*
 * Holds the state behind a feedback form: a star rating, agreement to a privacy policy, an
 * optional problem choice and free text, and passes them to the injected sender when
 * SendFeedbackCommand runs. Setters raise notifications both for the property and for the computed
 * flags derived from it, so bindings on IsBadRating and CanSendFeedback refresh without backing
 * fields of their own. The problem choice counts only when the rating is bad, and GetUserProblem
 * reduces every other case to NotSelected at send time. Two other commands open pages from
 * ProductUrlProvider in the default browser.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using NorveVia.Kis.UI.Services;
using NorveVia.Kis.UI.Visuals.Enums;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback;
using NorveVia.Platform.NativeInterop.Eka.Bl.FeatureFeedback.Nhdp;
using NorveVia.UI.Common;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.HomeDeviceProtection.Feedback.ViewModel
{
    public sealed class HdpFeedbackConfirmationViewModel : BaseViewModel
    {
        public HdpFeedbackConfirmationViewModel(INhdpFeatureFeedbackSender feedbackSender,
            ProductUrlProvider productUrlProvider)
        {
            // Only feedbackSender is guarded; productUrlProvider is captured by the two navigation
            // lambdas and only dereferenced when one of those commands runs.
            Guard.ArgumentIsNotNull(feedbackSender, nameof(feedbackSender));

            // NotSelected is left out of the choices because it is the value sent when no
            // problem applies.
            UserProblems =
                new ObservableCollection<UserProblem>(EnumOperations.GetMembers<UserProblem>()
                    .Except(new[] { UserProblem.NotSelected }));

            ShowPrivacyPolicyCommand =
                new NavigateExternalCommand(() =>
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider
                        .HomeDeviceProtectionFeedbackPrivacy()));
            
            RequestSupportCommand =
                new NavigateExternalCommand(() =>
                    WebBrowserLauncher.OpenInDefaultBrowserAsync(productUrlProvider
                        .HomeDeviceProtectionFeedbackRequestSupport()));

            // The problem is resolved when the command runs rather than when it is selected, so
            // changing the rating after picking a problem still decides what is sent.
            SendFeedbackCommand =
                new DelegateCommand(() =>
                {
                    UserProblem userProblem = GetUserProblem();
                    Tracer.TraceInformation($"Nhdp feedback: Rating = {Rating}, UserProblem = {userProblem}");

                    // Rating is sent as the enum's underlying value narrowed to a byte; a false
                    // return is only traced, and nothing here retries or informs the user.
                    if (!feedbackSender.SendNdhpFeedbackAsync(userProblem, (byte)Rating, Description))
                        Tracer.TraceError("_feedbackSender.SendNdhpFeedbackAsync returned false");
                });
        }

        /// <summary>
        /// Null means no stars chosen; while it holds, CanSendFeedback and IsBadRating are both
        /// false.
        /// </summary>
        private StarsAmount _rating = StarsAmount.Null;
        private UserProblem? _selectedUserProblem;
        private string _description = string.Empty;
        private readonly ComponentTracer Tracer = ComponentTracer.Get("SmartHomeDeviceMonitor");

        public ICommand ShowPrivacyPolicyCommand { get; }

        public ICommand SendFeedbackCommand { get; }

        public ICommand RequestSupportCommand { get; }

        public StarsAmount Rating
        {
            get => _rating;
            set
            {
                if (_rating == value)
                    return;
                _rating = value;
                RaisePropertyChanged(nameof(Rating));
                // IsBadRating and CanSendFeedback are computed from Rating, so without these
                // notifications their bindings would keep stale values.
                RaisePropertyChanged(nameof(IsBadRating));
                RaisePropertyChanged(nameof(CanSendFeedback));
            }
        }

        /// <summary>
        /// Compares by the enum's numeric order: a rating is bad when it is above Null and no
        /// higher than Two, so an unrated form is never treated as bad.
        /// </summary>
        public bool IsBadRating => Rating <= StarsAmount.Two && Rating > StarsAmount.Null;

        private bool _isAgreedWithPrivacyPolicy;

        public bool IsAgreedWithPrivacyPolicy
        {
            get => _isAgreedWithPrivacyPolicy;
            set
            {
                // Unlike the other setters this one has no equality check, so assigning the same
                // value still raises both notifications.
                _isAgreedWithPrivacyPolicy = value;
                RaisePropertyChanged(nameof(IsAgreedWithPrivacyPolicy));
                RaisePropertyChanged(nameof(CanSendFeedback));
            }
        }

        /// <summary>
        /// Both conditions must hold: agreeing without choosing stars, or rating without agreeing,
        /// leaves this false.
        /// </summary>
        public bool CanSendFeedback => IsAgreedWithPrivacyPolicy && Rating > StarsAmount.Null;

        public ObservableCollection<UserProblem> UserProblems { get; }

        public UserProblem? SelectedUserProblem
        {
            get => _selectedUserProblem;
            set
            {
                if (_selectedUserProblem == value)
                    return;
                _selectedUserProblem = value;
                RaisePropertyChanged(nameof(SelectedUserProblem));
            }
        }

        public string Description
        {
            get => _description;
            set
            {
                if (_description == value)
                    return;
                _description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        private UserProblem GetUserProblem()
        {
            // For example, Two with a selection sends that problem; Four, or no selection, sends
            // NotSelected.
            return !IsBadRating || !SelectedUserProblem.HasValue
                ? UserProblem.NotSelected
                : SelectedUserProblem.Value;
        }
    }
}
