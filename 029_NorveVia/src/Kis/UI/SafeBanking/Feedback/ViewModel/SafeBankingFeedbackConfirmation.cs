using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.SafeBanking.Feedback.ViewModel
{
    /// <summary>
    /// Confirmation window containing information relative to SafeBanking.
    /// </summary>
    public class SafeBankingFeedbackConfirmation : ConfirmationObject
    {
        /// <summary>
        /// SafeBankingFeedbackConfirmation class constructor.
        /// </summary>
        /// <param name="viewModel">The view model for SafeBankingFeedback.</param>
        public SafeBankingFeedbackConfirmation(SafeBankingFeedbackConfirmationViewModel viewModel)
        {
            // The view model is required, and the view binds to it through ViewModel.
            Guard.ArgumentIsNotNull(viewModel);

            ViewModel = viewModel;
        }

        /// <summary>
        /// ViewModel containing properties for SafeBankingFeedback.
        /// </summary>
        public SafeBankingFeedbackConfirmationViewModel ViewModel
        {
            get; private set;
        }
    }
}
