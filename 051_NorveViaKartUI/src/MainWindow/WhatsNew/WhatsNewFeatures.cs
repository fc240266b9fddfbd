namespace NorveVia.Kart.UI.MainWindow.WhatsNew
{
    public enum WhatsNewFeatures
    {
        /// <summary>
        /// Only one feature is listed here.
        /// </summary>
        BugFixes
    }
}
