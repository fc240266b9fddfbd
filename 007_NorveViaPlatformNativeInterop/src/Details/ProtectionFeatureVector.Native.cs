// Stand-in for the native product: the native half of 054's ProtectionFeatureVector (its item address, item store and size go
// through the native vector API, which these machines do not have; each throws as NativeVector's calls do). A feature
// crosses the native boundary as its uint value, as in SecurityWeaknessVector.Native.cs.
namespace NorveVia.Platform.NativeInterop.Details
{
    internal partial class ProtectionFeatureVector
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

        private static Eka.Ksde.ProtectionFeature ElementType_to_csharp(uint value)
        {
            return (Eka.Ksde.ProtectionFeature)value;
        }

        private static uint ElementType_from_csharp(Eka.Ksde.ProtectionFeature value)
        {
            return (uint)value;
        }
    }
}
