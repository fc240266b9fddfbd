namespace NorveVia.Kes.UI.DeviceControl
{
    /// <summary>
    /// The file formats whose operations device control can log; one per flag of the settings'
    /// file format filter, in the filter's order.
    /// </summary>
    public enum FileFormat
    {
        Text,
        Video,
        Audio,
        Images,
        Executable,
        Office,
        Databases,
        Archives
    }
}
