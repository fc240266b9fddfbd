namespace NorveVia.Kes.UI.DeviceControl.Controls
{
    /// <summary>
    /// Which devices the devices tree shows; the tree offers every member and asks the devices
    /// provider with the facade's filter of the same name (All, else Allowable).
    /// </summary>
    public enum DevicesFilterScope
    {
        All,
        Allowable,
    }
}
