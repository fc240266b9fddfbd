namespace NorveVia.Platform.NativeInterop.Eka.Bl.Activation
{
    /// <summary>
    /// The priority of an activation request; the reserve-code simulation asks at Automatic. The
    /// native values are not in the code.
    /// </summary>
    public enum RequestPriority : uint
    {
        Automatic
    }
}
