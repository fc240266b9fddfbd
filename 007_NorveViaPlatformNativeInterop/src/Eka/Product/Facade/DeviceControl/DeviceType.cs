namespace NorveVia.Platform.NativeInterop.Eka.Product.Facade.DeviceControl
{
    /// <summary>
    /// Bus or class of a device as the device control facade reports it (DeviceInfo.DeviceType).
    /// No values are given anywhere, so the members take consecutive values.
    /// </summary>
    public enum DeviceType : uint
    {
        COM,
        FDD,
        IEEE1284,
        LPT,
        Infrared,
        Image,
        HDD,
        Modem,
        USB,
        BT,
        NET,
        FTP,
        HTTP,
        IEEE1394,
        PCI,
        SCSIRAID,
        Other,
        MTPPTP,
        IEEE802_11,
        IrDA,
        RDP
    }
}
