// The fields that Heuristic's Equals compares after its name.
// The layout is inferred from the callers, not known: the fields lie one after another from offset 32, in the order
// the code reads them.
namespace NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl
{
    public partial class Heuristic
    {
        public unsafe HeuristicModeType Mode
        {
            get
            {
                HeuristicModeType value = (HeuristicModeType)(*(uint*)((byte*)GetNativeValue() + 32));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 32) = (uint)value;
                global::System.GC.KeepAlive(this);
            }
        }
        public unsafe HeuristicActionType Action
        {
            get
            {
                HeuristicActionType value = (HeuristicActionType)(*(uint*)((byte*)GetNativeValue() + 36));
                global::System.GC.KeepAlive(this);
                return value;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 36) = (uint)value;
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
