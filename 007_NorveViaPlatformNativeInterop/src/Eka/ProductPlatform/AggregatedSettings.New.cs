// New records of the aggregated settings, as the settings container and the settings aggregate builder
// make them, and the settings slot of a service's entry. The slot's offset is inferred from the callers,
// not known: it follows the 32-byte service name, as the settings and options of the other entries do.
namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class AggregatedSettings
    {
        /// <summary>A new, empty native record.</summary>
        public AggregatedSettings()
        {
        }

        public partial class LegacyTaskManagerSettings
        {
            /// <summary>A new native record, as the settings container makes a profile's entry.</summary>
            public LegacyTaskManagerSettings()
            {
            }
        }

        public partial class TaskManagerSettingsRequest
        {
            /// <summary>A new native record, as the settings container makes a task manager request.</summary>
            public TaskManagerSettingsRequest()
            {
            }
        }

        public partial class ServiceSettings
        {
            /// <summary>A new native record, as the settings container makes a service's entry.</summary>
            public ServiceSettings()
            {
            }

            /// <summary>
            /// Writes the service's settings into the settings slot.
            /// </summary>
            public unsafe void SetSettings(global::NorveVia.Platform.NativeInterop.Details.EkaStruct settings)
            {
                Module1.AssignStruct((global::eka.AnyStructPtr*)((byte*)GetNativeValue() + 32), settings);
                global::System.GC.KeepAlive(this);
            }
        }
    }
}
