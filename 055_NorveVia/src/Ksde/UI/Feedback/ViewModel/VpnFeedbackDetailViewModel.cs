/*
 * Backs the feedback detail dialog. At construction it reads the active trigger from the
 * controller once and asserts that it is a real value. It then exposes two commands: one opens a
 * survey page and one sets IsPopupOpen. Opening the survey maps the trigger to a URL type and asks
 * the URL provider for the link. It then traces the link, starts the default browser, records the
 * feedback as completed and finally calls Handle. A later change of the active trigger in the
 * controller is not seen here.
 */
using System.Windows.Input;
using NorveVia.UI.Core.Services;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.UiKit.Interactivity;
using NorveVia.UI.Core.Log;
using NorveVia.UI.Core.Wpf;
using NorveVia.UI.Framework.Mvvm;
using NorveVia.Platform.NativeInterop.Eka.Ksde;
using NorveVia.Ksde.UI.Log;
using NorveVia.Ksde.UI.Services;
using NorveVia.UI.Common;

namespace NorveVia.Ksde.UI.Feedback.ViewModel
{
    public sealed class VpnFeedbackDetailViewModel : InteractionObject
    {
        private bool _isPopupOpen;

        private readonly IVpnFeedbackController _feedbackController;

        public VpnFeedbackDetailViewModel(IVpnFeedbackController feedbackController, ProductUrlProvider productUrlProvider)
            : base(TraceComponents.Feedback)
        {
            Guard.ArgumentIsNotNull(productUrlProvider);

            _feedbackController = Guard.EnsureArgumentIsNotNull(feedbackController);

            // ActiveTrigger is a get-only property, so this value fixes which survey the dialog
            // opens.
            ActiveTrigger = _feedbackController.GetActiveTrigger();
            // Undefined is rejected, and so is any value at or past EnumValidValuesCount.
            Guard.Assert(ActiveTrigger != VpnFeedbackTrigger.Undefined);
            Guard.Assert(ActiveTrigger < VpnFeedbackTrigger.EnumValidValuesCount);

            OpenSurveyLinkCommand = new NavigateExternalCommand(() => OnOpenSurveyLinkClicked(productUrlProvider));
            ShowPopupCommand = new DelegateCommand(() => IsPopupOpen = true);
        }

        public VpnFeedbackTrigger ActiveTrigger { get; }

        public ICommand OpenSurveyLinkCommand { get; }

        public ICommand ShowPopupCommand { get; }

        public bool IsPopupOpen
        {
            get => _isPopupOpen;
            set => SetProperty(ref _isPopupOpen, value);
        }

        /// <summary>
        /// Only SecureTransfer, AdaptiveConnection and FavouriteSummary have URL types. Any other
        /// trigger throws UnexpectedValueException, and that exception escapes from the survey
        /// command.
        /// </summary>
        private string TriggerToUrlType()
        {
            switch (ActiveTrigger)
            {
                case VpnFeedbackTrigger.SecureTransfer: return "st_feedback";
                case VpnFeedbackTrigger.AdaptiveConnection:return "adaptivity_feedback"; 
                case VpnFeedbackTrigger.FavouriteSummary: return "favourites_feedback";
                default:
                    throw new UnexpectedValueException(ActiveTrigger);
            }
        }

        private void OnOpenSurveyLinkClicked(ProductUrlProvider productUrlProvider)
        {
            var surveyLink = productUrlProvider.FeedbackSurveyLink(TriggerToUrlType());
            Tracer.TraceInformation($"Open survey: {surveyLink}");
            // The async launch is not awaited, so completion is recorded once the launch has
            // started, not once it has finished.
            WebBrowserLauncher.OpenInDefaultBrowserAsync(surveyLink);
            _feedbackController.MarkFeedbackCompleted(ActiveTrigger);
            Handle();
        }
    }
}
