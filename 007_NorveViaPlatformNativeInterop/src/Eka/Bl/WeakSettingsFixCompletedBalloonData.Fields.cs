// The two lists WeakSettingsFixCompletedBalloonData compares in Equals and does not declare. Their callers only count
// them, so their item type is not pinned down: the weak settings' rule ids (numbers, as the weak-settings list names
// each setting) is a reading. The native layout gives no offsets: after the flag at 0, each list is a 16-byte native
// vector at the next 8-byte place, in the order Equals reads them.
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class WeakSettingsFixCompletedBalloonData
    {
        public unsafe IList<uint> FixedWeakSettings => new UIntListView(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 8));

        public unsafe IList<uint> NotFixedWeakSettings => new UIntListView(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 24));
    }
}
