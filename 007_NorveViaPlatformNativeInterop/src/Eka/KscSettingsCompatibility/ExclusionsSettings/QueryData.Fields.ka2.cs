// What QueryData's DomainName getter and Equals use and the file doesn't declare: the text read helper its
// DomainName getter calls (the native text through Module1, as the other text fields read it) and the query
// type id. The layout is inferred from the callers, not known: the type id (taken as a uint) right after the
// 32-byte DomainName text at offset 0.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings
{
    public partial class QueryData
    {
        private static unsafe char* __cgetvalue_str_getstring_DomainName(global::NativeLayouts.types.NativeTextBuffer* text)
        {
            return Module1.ReadNativeTextChars(text);
        }

        public unsafe uint TypeId
        {
            get
            {
                uint result = *(uint*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return result;
            }
        }
    }
}
