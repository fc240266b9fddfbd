// The helpers the generated statistics wrappers (ProtectionStatistics/FeatureUsage/*.g.cs) name: the text
// reader over a native string field, the guid reader, and the list view over a native vector of strings.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal static unsafe class NativeConversions
    {
        public static char* GetChars(global::eka.types.string_t* text) => Module1.ReadNativeText((NativeLayouts.types.NativeTextBuffer*)text);

        public static System.Guid ToGuid(global::eka.guid_t* guid) => Module1.ToGuid(guid);
    }

    internal class StringList : StringVectorWrapper
    {
        public StringList(IStructHolder holder)
            : base(holder)
        {
        }
    }
}
