// Stand-in for the native product: the native half of 054's SecurityFlawVector (its item address, item store and size go
// through the native vector API, which these machines do not have; each throws as NativeVector's calls do). A flaw
// crosses the native boundary as its uint value, as in SecurityWeaknessVector.Native.cs.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial class SecurityFlawVector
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

        private static Eka.WifiProtection.SecurityFlaw ElementType_to_csharp(uint value)
        {
            return (Eka.WifiProtection.SecurityFlaw)value;
        }

        private static uint ElementType_from_csharp(Eka.WifiProtection.SecurityFlaw value)
        {
            return (uint)value;
        }
    }
}
