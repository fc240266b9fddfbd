/*
 * Reads and changes the kernel trace settings through ITraceSettings. Each change fetches the full
 * current settings into a new TraceSettings, alters only the fields concerned and writes the whole
 * structure back, so the other fields keep their read values. The Try methods return false and log
 * the result code when the write does not return sOk. GetProgramTraceInfo maps the raw settings to
 * a ProgramTraceInfo and falls back to the caller's defaults for values it does not support.
 */
namespace NorveVia.Kis.UI.Support.Services
{
    using System.Linq;
    using NorveVia.Platform.NativeInterop.Eka;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
    using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Traces;
    using NorveVia.UI.Framework.Extensions.Objects;
    using NorveVia.UI.Framework.Guards;
    using NorveVia.UI.Framework.Log;

    /// <summary>
    /// Manages trace settings of kernel
    /// </summary>
    public sealed class TraceControlService
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Support");
        private readonly ITraceSettings _traceSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceControlService"/> class.
        /// </summary>
        /// <param name="traceSettings">Trace settings of kernel</param>
        public TraceControlService(ITraceSettings traceSettings)
        {
            Guard.ArgumentIsNotNull(traceSettings, nameof(traceSettings));
            _traceSettings = traceSettings;
        }

        public bool TryDisableTraces()
        {
            var traceSettings = new TraceSettings();
            // The read fills the structure first, so the Set below writes back the current level
            // and rotation limits unchanged.
            _traceSettings.Get(ref traceSettings);
            traceSettings.TraceState = TraceState.Disabled;

            ResultCode resultCode = _traceSettings.Set(traceSettings);
            if (resultCode != ResultCode.sOk)
            {
                Trace.TraceError($"Cannot disable traces. Error = {resultCode}");
                return false;
            }

            return true;
        }

        public bool TryEnableTraces(
            TraceLevel traceLevel,
            params ChannelId[] channels)
        {
            var traceSettings = new TraceSettings();
            _traceSettings.Get(ref traceSettings);
            traceSettings.TraceLevel = (uint)traceLevel;
            // FileChannel among the channels selects Enabled; any other channels, or none, select
            // EnabledForRunningDriver. Example: { FileChannel } gives Enabled, and an empty array
            // gives EnabledForRunningDriver.
            traceSettings.TraceState = channels.Any(c => c == ChannelId.FileChannel) ? TraceState.Enabled : TraceState.EnabledForRunningDriver;

            return TryEnableTraces(traceSettings);
        }

        public bool TryEnableTraces(
            TraceLevel traceLevel,
            uint maxFilesCount,
            uint maxRotationFileSizeMb,
            uint rotationSizeLimitMb,
            params ChannelId[] channels)
        {
            var traceSettings = new TraceSettings();
            _traceSettings.Get(ref traceSettings);
            // The three rotation limits are written exactly as given, without range checks.
            traceSettings.MaxRotationFileCount = maxFilesCount;
            traceSettings.MaxRotationFileSizeMb = maxRotationFileSizeMb;
            traceSettings.TotalRotationSizeLimitMb = rotationSizeLimitMb;
            traceSettings.TraceLevel = (uint)traceLevel;
            // Same channel rule as the overload above.
            traceSettings.TraceState = channels.Any(c => c == ChannelId.FileChannel) ? TraceState.Enabled : TraceState.EnabledForRunningDriver;

            return TryEnableTraces(traceSettings);
        }

        public ProgramTraceInfo GetProgramTraceInfo(
            ChannelId[] supportedChannels,
            TraceLevel[] supportedTraceLevels,
            ChannelId defaultChannelId,
            TraceLevel defaultTraceLevel)
        {
            var traceSettings = new TraceSettings();
            _traceSettings.Get(ref traceSettings);
            var traceLevel = (TraceLevel)traceSettings.TraceLevel;
            // A level stored in the kernel but missing from supportedTraceLevels is shown as
            // defaultTraceLevel instead.
            if (traceLevel.NotIn(supportedTraceLevels))
            {
                traceLevel = defaultTraceLevel;
            }

            // Channel choice: Enabled with FileChannel supported gives FileChannel, and Disabled
            // gives defaultChannelId. Any other state, including Enabled when FileChannel is not
            // supported, gives DCChPackLin. The rotation values pass through as read.
            var info = new ProgramTraceInfo(
                traceSettings.TraceState != TraceState.Disabled,
                traceSettings.TraceState == TraceState.Enabled
                && supportedChannels.Contains(ChannelId.FileChannel)
                    ? ChannelId.FileChannel
                    : traceSettings.TraceState == TraceState.Disabled
                        ? defaultChannelId
                        : ChannelId.DCChPackLin,
                traceLevel,
                traceSettings.MaxRotationFileCount,
                traceSettings.MaxRotationFileSizeMb,
                traceSettings.TotalRotationSizeLimitMb);
            return info;
        }

        /// <summary>
        /// Shared write path for both public enable overloads. The error message logs the level as
        /// its raw uint value.
        /// </summary>
        private bool TryEnableTraces(TraceSettings traceSettings)
        {
            ResultCode resultCode = _traceSettings.Set(traceSettings);
            if (resultCode != ResultCode.sOk)
            {
                Trace.TraceError($"Cannot enable traces with level {traceSettings.TraceLevel}. Error = {resultCode}");
                return false;
            }

            return true;
        }
    }
}
