// The field that ProductStateDifference's Equals compares and its file does not hold: the states before
// the change, a native text list right after the 16-byte list of current states (offset 16: the layout is inferred).
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class ProductStateDifference
    {
        /// <summary> The list of the application states before the change. </summary>
        public unsafe global::System.Collections.Generic.IList<string> OriginalStates
        {
            get
            {
                var r = new NorveVia.Platform.NativeInterop.Details.StringVectorWrapperAlt(new NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, (byte*)this.GetNativeValue() + 16));
                global::System.GC.KeepAlive(this);
                return r;
            }
        }
    }
}
