/*
 * Immutable set of values chosen when the tutorial is started: which premium feature to highlight,
 * an optional completion callback, and two display flags. Every property is read-only and is set
 * once in the constructor.
 */
using System;

namespace NorveVia.Ksde.UI.Tutorial.ViewModel
{
    /// <summary>
    /// Параметры навигации для ознакомительного тура.
    /// </summary>
    public sealed class TutorialNavigationParameters
    {
        /// <summary>
        /// The values are stored exactly as passed, with no validation; highlightedFeature may be
        /// None.
        /// </summary>
        public TutorialNavigationParameters(HighlightedPremiumFeature highlightedFeature,
            Action? onTutorialCompleted,
            bool isNavigationPanelVisible,
            bool needToHideSkipOption)
        {
            HighlightedFeature = highlightedFeature;
            OnTutorialCompleted = onTutorialCompleted;
            IsNavigationPanelVisible = isNavigationPanelVisible;
            NeedToHideSkipOption = needToHideSkipOption;
        }

        public HighlightedPremiumFeature HighlightedFeature { get; }

        /// <summary>
        /// Can be null, so callers must check it before invoking it.
        /// </summary>
        public Action? OnTutorialCompleted { get; }

        public bool IsNavigationPanelVisible { get; }

        public bool NeedToHideSkipOption { get; }
    }
}
