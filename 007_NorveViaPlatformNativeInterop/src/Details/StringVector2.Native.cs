// Stand-in for the native product: the native half of 054's StringVector2 (std::vector<std::string>: its item address,
// item store, insert and size, and the std::string conversions, go through the native vector and string API,
// which these machines do not have; each throws as NativeVector's calls do).
namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial class StringVector2
    {
        private unsafe eka.types.basic_string_char* GetItemPtr(uint index)
        {
            CheckIndex((int)index);
            throw NativeVector.Absent();
        }

        private void SetItem(uint index, eka.types.basic_string_char value)
        {
            CheckIndex((int)index);
            throw NativeVector.Absent();
        }

        private void InsertImpl(uint index, eka.types.basic_string_char value)
        {
            throw NativeVector.Absent();
        }

        private int Size()
        {
            return GetCount();
        }

        private static string ElementType_to_csharp(eka.types.basic_string_char value)
        {
            throw NativeVector.Absent();
        }

        private static eka.types.basic_string_char ElementType_from_csharp(string value)
        {
            throw NativeVector.Absent();
        }
    }
}
