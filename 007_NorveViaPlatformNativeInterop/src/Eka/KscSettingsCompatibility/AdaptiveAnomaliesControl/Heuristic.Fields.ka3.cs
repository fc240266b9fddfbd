// The fields that Heuristic's Equals compares after its name.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    public partial class Heuristic
    {
        public unsafe uint Mode
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 32);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 32) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe uint Action
        {
            get
            {
                uint value = *(uint*)((byte*)GetNativeValue() + 36);
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 36) = value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe global::System.Collections.Generic.IList<global::NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl.HeuristicExclusion> Exclusions
        {
            get
            {
                var holder = new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 40);
                var value = new global::NorveVia.Platform.NativeInterop.Details.HeuristicExclusionList(holder);
                global::System.GC.KeepAlive(this);
                return value;
            }
        }
    }
}
