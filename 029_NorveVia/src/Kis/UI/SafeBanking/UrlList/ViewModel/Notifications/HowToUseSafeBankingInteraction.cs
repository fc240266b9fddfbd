using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Interactivity;

namespace NorveVia.Kis.UI.SafeBanking.UrlList.ViewModel.Notifications
{
    /// <summary>
    /// Holds the current page of the how-to walkthrough. The index is not clamped, so callers must
    /// keep it in range.
    /// </summary>
    public sealed class HowToUseSafeBankingInteraction : InteractionObject
    {
        private int _currentPageIndex;

        /// <summary>
        /// Gets or sets the specific page in form.
        /// Should be in range [0, MaxIndexOfPage].
        /// </summary>
        /// <value>
        /// The index of the current page.
        /// </value>
        public int CurrentPageIndex
        {
            get => _currentPageIndex;
            set
            {
                // The event is raised even when the value has not changed.
                _currentPageIndex = value;
                RaisePropertyChanged(nameof(CurrentPageIndex));
            }
        }
    }
}
