// Stand-in for the native product: a Prague struct is written to and read from its binary form, and
// moved into and out of the task manager's structure wrapper, by the product's native serializer,
// which these machines do not have. Each call here throws.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;

namespace NorveVia.Platform.NativeInterop.Prague
{
    /// <summary>
    /// A Prague struct's binary form (the settings blobs the services store and read back).
    /// </summary>
    public static class PragueSerialization
    {
        public static byte[] Serialize(this PragueStruct pragueStruct) => throw NativeObjectCall.Absent();

        public static PragueStruct Deserialize(this ICollection<byte> blob) => throw NativeObjectCall.Absent();
    }

    /// <summary>
    /// A Prague struct as the task manager's PragueStructureWrapper carries it, and back.
    /// </summary>
    public static class PragueStructureWrapperConverter
    {
        public static PragueStruct Convert(PragueStructureWrapper wrapper) => throw NativeObjectCall.Absent();

        public static PragueStructureWrapper Convert(PragueStruct pragueStruct) => throw NativeObjectCall.Absent();
    }
}
