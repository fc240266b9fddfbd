/*
 * Builds the feature list for What's New: each feature is paired with command view models, and the
 * Close command calls the navigation controller's CloseWhatsNew. The list is built once in the
 * constructor and exposed through Features.
 */
namespace NorveVia.Ksde.UI.WhatsNew.Service {
    using System.Collections.Generic;
    using System.Linq;
    using Exceptions;
    using NorveVia.UI.Framework.Exceptions;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;
    using NorveVia.Ksde.UI.Services;
    using NorveVia.Ksde.UI.Services.ViewNavigation;
    using ViewModel;

    public sealed class WhatsNewContentProvider {
        private readonly WhatsNewNavigationController _whatsNewNavigationController;
        private readonly ProductUrlProvider _urlProvider;
        private readonly ViewLauncher _viewLauncher;
        private readonly DelegateCommand _closeCommand;

        public WhatsNewContentProvider(WhatsNewNavigationController whatsNewNavigationController,
            ProductUrlProvider urlProvider,
            ViewLauncher viewLauncher) {
            _whatsNewNavigationController = Guard.EnsureArgumentIsNotNull(whatsNewNavigationController);
            _urlProvider = Guard.EnsureArgumentIsNotNull(urlProvider);
            _viewLauncher = Guard.EnsureArgumentIsNotNull(viewLauncher);

            // One command instance is shared by every Close button.
            _closeCommand = new DelegateCommand(_whatsNewNavigationController.CloseWhatsNew);

            Features = InitializeFeatures();
        }

        public ICollection<WhatsNewFeatureViewModel> Features { get; }

        private ICollection<WhatsNewFeatureViewModel> InitializeFeatures() {
            // The list holds only PrimaryFeature, so Features always has exactly one entry.
            var features = new List<WhatsNewFeature>(1) {
                WhatsNewFeature.PrimaryFeature
            };

            return features.Select(f => new WhatsNewFeatureViewModel(f, GetCommandsForFeature(f))).ToList();
        }

        private ICollection<WhatsNewCommandViewModel> GetCommandsForFeature(WhatsNewFeature feature) {
            // Any feature value without a case here throws UnexpectedValueException, so a new enum
            // member needs its own case. PrimaryFeature gets a single Close command marked
            // primary.
            return feature switch {
                WhatsNewFeature.PrimaryFeature => new List<WhatsNewCommandViewModel> {
                    new(feature, WhatsNewCommand.Close, _closeCommand, true)
                },
                _ => throw new UnexpectedValueException(feature)
            };
        }

        /// <summary>
        /// The view is closed first, then the navigation runs with a way back.
        /// </summary>
        private void NavigateFromWhatsNew(System.Action navigationAction) {
            _whatsNewNavigationController.CloseWhatsNew();

            _whatsNewNavigationController.NavigateWithGoingBackPossible(navigationAction);
        }
    }
}
