namespace NorveVia.UI.Platform.Balloons.Toasts
{
    using NorveVia.UI.Core.Toasts;
    using NorveVia.UI.Platform.Toasts;
    
    /// <summary>
    /// Provide logic for toast showing and updating.
    /// </summary>
    public interface IWinToastDispatcher
    {
        /// <summary>
        /// Show toast using Native or internal Emulation
        /// </summary>
        /// <param name="toastData">XML Payload toast data.</param>
        /// <returns>Toast controller.</returns>
        IToastController ShowToast(XmlPayloadToastDataBase toastData);

        /// <summary>
        /// Update toast using Native or internal Emulation
        /// </summary>
        /// <param name="toastData">XML Payload toast data.</param>
        /// <returns>Containing toast controller.</returns>
        IToastController UpdateToast(XmlPayloadToastDataBase toastData);

        /// <summary>
        /// Remove toast using Native or internal Emulation
        /// </summary>
        /// <param name="toastData">XML Payload toast data.</param>
        void RemoveToast(XmlPayloadToastDataBase toastData);
    }
}
