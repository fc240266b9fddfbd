namespace NorveVia.Kis.UI.MainWindow.ViewModel
{
    /// <summary>
    /// License manager button type enumeration.
    /// </summary>
    public enum LicenseManagerButtonType
    {
        /// <summary>
        /// Chooses which footer button the license area shows.
        /// </summary>
        LicenseManager,
        Activation,
        SubscriptionManager,
        Ipm,
    }
}
