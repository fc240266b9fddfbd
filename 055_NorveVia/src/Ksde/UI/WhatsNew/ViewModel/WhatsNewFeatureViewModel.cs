/*
 * Groups one What's New feature with its command view models for display.
 */
namespace NorveVia.Ksde.UI.WhatsNew.ViewModel {
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Mvvm;

    public sealed class WhatsNewFeatureViewModel : BaseViewModel {
        public WhatsNewFeatureViewModel(WhatsNewFeature feature, ICollection<WhatsNewCommandViewModel> commands) {
            Guard.ArgumentIsNotNull(commands);
            Feature = feature;
            // The commands are copied into a new ObservableCollection, so later changes to the
            // passed collection are not reflected.
            Commands = new ObservableCollection<WhatsNewCommandViewModel>(commands);
        }

        public WhatsNewFeature Feature { get; }

        public ObservableCollection<WhatsNewCommandViewModel> Commands { get; }
    }
}
