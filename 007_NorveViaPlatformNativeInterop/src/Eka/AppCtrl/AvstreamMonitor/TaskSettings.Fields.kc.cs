// The fields of the AV stream monitor's TaskSettings that its Equals and the audio/video device control settings (020)
// read and write. The layout is inferred from the callers: the video exclusion list at offset 0 (ExcludedApplications
// reads it there), then the fields in the order its Equals touches them.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.AvstreamMonitor
{
    public partial class TaskSettings
    {
        /// <summary>
        /// A live view of the native list: changes made through it write to the record.
        /// </summary>
        public unsafe IList<ulong> ExcludedApplicationsForAudio
        {
            get
            {
                IList<ulong> result = new UInt64VectorWrapper(new StructHolderFieldReference(m_holder, &ToNativePointer()->excluded_applications_for_audio));
                System.GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool TerminateAudioStreamsWithVideo
        {
            get
            {
                bool result = ToNativePointer()->terminate_audio_streams_with_video != 0;
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->terminate_audio_streams_with_video = value ? (byte)1 : (byte)0;
                System.GC.KeepAlive(this);
            }
        }

        public unsafe uint ControlOptions
        {
            get
            {
                uint result = ToNativePointer()->control_options;
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                ToNativePointer()->control_options = value;
                System.GC.KeepAlive(this);
            }
        }
    }
}

namespace app_ctrl.avstream_monitor
{
    public unsafe partial struct TaskSettings
    {
        internal global::NativeLayouts.types.NativeValue excluded_applications;
        internal global::NativeLayouts.types.NativeValue excluded_applications_for_audio;
        internal byte terminate_audio_streams_with_video;
        internal uint control_options;
    }
}
