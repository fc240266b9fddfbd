namespace NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2
{
    // The wrapper's type id, which its Equals compares with the data. The layout is inferred from
    // the callers: the data vector (16 bytes) at 0, then the 32-bit struct type id. The real offset
    // is not known.
    public partial class PragueStructureWrapper
    {
        /// <summary>A new native record, which the profile fills with its configuration.</summary>
        public PragueStructureWrapper() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0xB33BB485u))
        {
        }

        public unsafe uint TypeId
        {
            get
            {
                uint result = *(uint*)((byte*)GetNativeValue() + 16);
                System.GC.KeepAlive(this);
                return result;
            }
            set
            {
                *(uint*)((byte*)GetNativeValue() + 16) = value;
                System.GC.KeepAlive(this);
            }
        }
    }
}
