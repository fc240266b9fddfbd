/*
 * Holds a read-only snapshot of the kernel trace settings for support tools: whether tracing is
 * on, the channel, the level and the rotation limits in megabytes.
 * TraceControlService.GetProgramTraceInfo builds it, and all values are set once in the
 * constructor.
 */
namespace NorveVia.Kis.UI.Support.Services
{
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;

    public sealed class ProgramTraceInfo
    {
        public ProgramTraceInfo(bool isEnabled, ChannelId channelId, TraceLevel traceLevel, uint maxFilesCount, uint maxRotationFileSizeMb, uint rotationSizeLimitMb)
        {
            IsEnabled = isEnabled;
            ChannelId = channelId;
            TraceLevel = traceLevel;
            MaxFilesCount = maxFilesCount;
            MaxRotationFileSizeMb = maxRotationFileSizeMb;
            RotationSizeLimitMb = rotationSizeLimitMb;
        }

        public bool IsEnabled { get; }
        public ChannelId ChannelId { get; }
        public TraceLevel TraceLevel { get; }
        public uint MaxFilesCount { get; }
        public uint MaxRotationFileSizeMb { get; }
        public uint RotationSizeLimitMb { get; }
    }
}
