namespace NorveVia.Kes.UI.DeviceControl.Controls
{
    /// <summary>
    /// What a selection in the devices tree stands for: a device model (every device of that
    /// model) or one concrete device instance.
    /// </summary>
    public enum DeviceSelectedType
    {
        SelectedAsDeviceModel,
        SelectedAsConcreteDevice,
    }
}
