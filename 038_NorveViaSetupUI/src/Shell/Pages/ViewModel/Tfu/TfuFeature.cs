/*
 * Three feature kinds, numbered 0 to 2 in declaration order.
 */
namespace NorveVia.Setup.UI.Shell.Pages.ViewModel.Tfu
{
    public enum TfuFeature
    {
        NewFeatures,
        IncreasedSpeed,
        NewInterface
    }
}
