/*
 * Holds uint keys for looking up services and request queues, with Default as zero. Being const,
 * each value is compiled into calling assemblies, which must be rebuilt if it changes.
 */
namespace NorveVia.Platform.NativeInterop.ServiceKeys
{
    public class ServiceKeys
    {
        public const uint Default = 0x00000000;
        public const uint TaskManager = 0x004C77AA;
        public const uint DndModeLogic = 0xE99CF483;
        public const uint DndModeLogicStub = 0x13F36F08;
        public const uint CommonRequestResolverQueueKey = 0x2CE82107;
        public const uint AlertActionRequestResolverQueueKey = 0x2532A4DA;
        public const uint CriticalAlertActionRequestResolverQueueKey = 0xB122E421;
        public const uint PerformanceToolsApplicationsRegistry = 0x494D3737;
    }
}
