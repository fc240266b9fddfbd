// Stand-in for the native product: the native half of 054's SecurityWeaknessVector (its item address, item
// store and size go through the native vector API, which these machines do not have; each throws as
// NativeVector's calls do). A weakness crosses the native boundary as its uint value.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial class SecurityWeaknessVector
    {
        private unsafe uint* GetItemPtr(uint index)
        {
            CheckIndex((int)index);
            throw NativeVector.Absent();
        }

        private void SetItem(uint index, uint value)
        {
            CheckIndex((int)index);
            throw NativeVector.Absent();
        }

        private int Size()
        {
            return GetCount();
        }

        private static Eka.Ksde.SecurityWeakness ElementType_to_csharp(uint value)
        {
            return (Eka.Ksde.SecurityWeakness)value;
        }

        private static uint ElementType_from_csharp(Eka.Ksde.SecurityWeakness value)
        {
            return (uint)value;
        }
    }
}
