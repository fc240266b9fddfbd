/*
 * View model exposing one WhatsNewFeatures value that is fixed at construction.
 */
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kart.UI.MainWindow.WhatsNew;

public class NewFeatureViewModel : BaseViewModel
{
    public NewFeatureViewModel(WhatsNewFeatures feature) { Feature = feature; }

    public WhatsNewFeatures Feature { get; }
}
