/*
 * Wraps a native policy-attribute record made of a byte list for primitive members and a nested
 * collection of further PolicyAttributes records. AttributesForPrimitiveMembers exposes the native
 * byte vector as an IList<byte> through a new ByteVectorWrapper on each read. Equals compares the
 * byte list and then the nested records element by element, and ServicePolicy.Equals relies on
 * this for its PolicyAttributes.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::settings_manager::PolicyAttributes'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 1635393937)]
    #pragma warning disable 108
    public partial class PolicyAttributes : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// from a derived wrapper.
        /// </summary>
        internal PolicyAttributes(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 1635393937)
        {
        }
        
        internal unsafe PolicyAttributes(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 1635393937)
        {
        }
        
        protected unsafe PolicyAttributes(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected PolicyAttributes(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.settings_manager.PolicyAttributes* NativePointer()
        {
            return ((global::app_core.settings_manager.PolicyAttributes*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'AttributesForPrimitiveMembers' field of the cpp structure
        /// </summary>
        public unsafe global::System.Collections.Generic.IList<byte> AttributesForPrimitiveMembers
        {
            get
            {
                void* p = this.GetNativeValue();
                // Each get creates a new ByteVectorWrapper over a field reference to this holder
                // and native address, so two reads return different wrapper objects. Compare their
                // contents, not the references.
                global::System.Collections.Generic.IList<byte> __retres = new global::NorveVia.Platform.NativeInterop.Details.ByteVectorWrapper(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, p));
                // Keeps the wrapper reachable until the vector wrapper has been built from the raw
                // address.
                global::System.GC.KeepAlive(this);
                return __retres;
            }

        }
        
        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Any other type, and null, gives false here.
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.PolicyAttributes __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.PolicyAttributes;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // Two empty byte lists and two empty nested collections compare as equal, and lengths
            // must match. Nested records are compared through Equals on each pair, which recurses
            // to any depth.
            if (global::System.Linq.Enumerable.SequenceEqual<byte>(this.AttributesForPrimitiveMembers, __obj.AttributesForPrimitiveMembers) && global::System.Linq.Enumerable.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.PolicyAttributes>(this.AttributesForCompoundMembers, __obj.AttributesForCompoundMembers))
            {
                __retres = true;
            }
            else
            {
                __retres = false;
            }

            // Both objects stay reachable until every native read in the comparison has finished.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return __retres;
        }
    }
}
#pragma warning restore 1591
