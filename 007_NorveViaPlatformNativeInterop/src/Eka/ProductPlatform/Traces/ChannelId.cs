namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces
{
    /// <summary>
    /// Identifiers of trace output channels, which are configured one at a time.
    /// </summary>
    public enum ChannelId : uint
    {
        DebugChannel = 0,
        FileChannel = 1,
        MemoryChannel = 2,
        DriversFileChannel = 3,
        RotateFileChannel = 4,
        // The trace control service names it, and no value is given anywhere (next free value).
        DCChPackLin = 5,
        // The support tools' program-trace channels name these, and no value is given anywhere (next free values).
        InsideProduct = 6,
        Ksc = 7,
        IdWorkChannel = 8,
        // Kart's support page traces to these, and no value is given anywhere (next free values).
        Tactical = 9,
        UserService = 10
    }
}
