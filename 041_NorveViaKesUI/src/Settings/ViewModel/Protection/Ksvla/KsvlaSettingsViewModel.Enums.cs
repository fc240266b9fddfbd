/*
 * SVM discovery modes and the named regions of the KSVLA settings.
 */
namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.Ksvla
{
    public enum SvmDiscoveryMode
    {
        IIS,
        Custom
    }

    public enum KsvlaSettingsRegion
    {
        Svm,
        Viis,
        ConnectionTag,
        SvmSelectionAlgorithm,
        ConnectionProtection
    }
}
