namespace NorveVia.Kes.UI.Settings.ViewModel.Protection.DeviceControl.ConnectionBuses
{
    #region using

    using NorveVia.Kis.UI.Settings.ViewModel;
    using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;

    #endregion

    /// <summary>
    ///     Represents a single connection bus.
    /// </summary>
    public class ConnectionBusViewModel : SwitchableAndCheckableListItemBase
    {
        /// <summary>
        /// Enabled maps to the Allow or Deny verdict when the item is written back to settings.
        /// </summary>
        public ConnectionBusViewModel(BusType type, bool enabled) : base()
        {
            Type = type;
            Enabled = enabled;
        }

        /// <summary>
        /// The bus type is the item's key, so it cannot change after construction.
        /// </summary>
        public BusType Type { get; }

        /// <remarks> Currently we don't support validation of ListEditDialogViewModel items. </remarks>
        public override bool IsValid()
        {
            return true;
        }
    }
}
