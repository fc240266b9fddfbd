namespace NorveVia.Kart.UI.MainWindow.WhatsNew
{
    public enum WhatsNewFeatures
    {
        BugFixes,
        // The data-provision change DataProvisionChangedFeatureViewModel shows (next value; no file gives one).
        DataProvisionChanged
    }
}
