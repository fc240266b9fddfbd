/*
 * Defines the five trace channels, numbered 0 to 4, that ITraceControl enables, disables and
 * queries.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces
{
    public enum ChannelId: System.UInt32
    {
        DebugChannel = 0,
        FileChannel = 1,
        MemoryChannel = 2,
        DriversFileChannel = 3,
        RotateFileChannel = 4,
    }
}
