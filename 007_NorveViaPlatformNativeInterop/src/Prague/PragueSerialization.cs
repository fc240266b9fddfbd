// Stand-in for the native Prague serializer: the byte form of a Prague struct is made and read by the
// native product (a host that can't be had), so Serialize and Deserialize throw as the proxies' native calls do.
// PragueStructureWrapperConverter is the interop's own part: a wrapper carries a struct's serialized bytes and its type id.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Platform.NativeInterop.Prague
{
    /// <summary>
    /// Serialize and Deserialize are inverse conversions between a Prague struct and its byte blob.
    /// </summary>
    public static class PragueSerialization
    {
        public static byte[] Serialize(this PragueStruct pragueStruct) => throw NativeObjectCall.Absent();

        public static PragueStruct Deserialize(this ICollection<byte> blob) => throw NativeObjectCall.Absent();
    }

    /// <summary>
    /// Converts between a Prague struct and the task manager's wrapper, which holds the struct's
    /// serialized bytes and its struct type id.
    /// </summary>
    public static class PragueStructureWrapperConverter
    {
        public static PragueStruct Convert(PragueStructureWrapper wrapper)
        {
            Guard.ArgumentIsNotNull(wrapper);
            return wrapper.Data.Deserialize();
        }

        public static PragueStructureWrapper Convert(PragueStruct pragueStruct)
        {
            Guard.ArgumentIsNotNull(pragueStruct);
            var wrapper = new PragueStructureWrapper { TypeId = NativeStructInfoAttribute.Get(pragueStruct.GetType()).Id };
            var data = wrapper.Data;
            foreach (var b in pragueStruct.Serialize())
                data.Add(b);
            return wrapper;
        }
    }
}
