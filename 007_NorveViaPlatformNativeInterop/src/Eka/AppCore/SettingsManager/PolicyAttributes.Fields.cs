namespace NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager
{
    // The field that Equals reads after AttributesForPrimitiveMembers: the vector of the nested
    // members' attributes, which follows the 16-byte byte vector.
    public partial class PolicyAttributes
    {
        public unsafe global::System.Collections.Generic.IList<PolicyAttributes> AttributesForCompoundMembers
        {
            get
            {
                void* p = (byte*)this.GetNativeValue() + 16;
                global::System.Collections.Generic.IList<PolicyAttributes> __retres = new global::NorveVia.Platform.NativeInterop.Details.PolicyAttributesVector(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, p));
                global::System.GC.KeepAlive(this);
                return __retres;
            }
        }
    }
}
