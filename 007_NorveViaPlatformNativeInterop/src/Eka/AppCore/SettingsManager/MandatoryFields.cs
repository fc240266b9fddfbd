/*
 * Wraps a native record that lists mandatory fields as a block of primitive-member bytes plus a
 * nested collection of further MandatoryFields records. MandatoryPrimitiveMembers builds a
 * FieldByteBuffer over this holder's memory each time it is read. Equals compares the bytes first
 * and then the nested records, using Equals on each element pair, so whole nested trees are
 * compared level by level.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::settings_manager::MandatoryFields'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2088009495)]
    #pragma warning disable 108
    public partial class MandatoryFields : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// from a derived wrapper.
        /// </summary>
        internal MandatoryFields(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2088009495)
        {
        }
        
        internal unsafe MandatoryFields(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2088009495)
        {
        }
        
        protected unsafe MandatoryFields(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected MandatoryFields(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.settings_manager.MandatoryFields* NativePointer()
        {
            return ((global::app_core.settings_manager.MandatoryFields*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Access the 'MandatoryPrimitiveMembers' field of the cpp structure
        /// </summary>
        public unsafe global::NorveVia.Platform.NativeInterop.Details.FieldByteBuffer MandatoryPrimitiveMembers
        {
            get
            {
                void* p = this.GetNativeValue();
                // A new FieldByteBuffer is built on every read. It is made from a field reference
                // to this holder and native address, with the constant 0x10 (16) as its second
                // argument, and it is not cached between reads.
                global::NorveVia.Platform.NativeInterop.Details.FieldByteBuffer __retres = new global::NorveVia.Platform.NativeInterop.Details.FieldByteBuffer(new global::NorveVia.Platform.NativeInterop.Details.StructHolderFieldReference(this.m_holder, p), 0x10);
                // Keeps the wrapper reachable until the buffer has been built from the raw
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
            global::NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.MandatoryFields __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.MandatoryFields;
            if (__obj == null)
            {
                return false;
            }

            bool __retres;
            // The bytes must match in length and at every position before the nested records are
            // compared. Each nested pair is compared through Equals, so the comparison recurses
            // through every level. For example, two trees that differ in one byte two levels down
            // are unequal.
            if (global::System.Linq.Enumerable.SequenceEqual<byte>(this.MandatoryPrimitiveMembers, __obj.MandatoryPrimitiveMembers) && global::System.Linq.Enumerable.SequenceEqual<global::NorveVia.Platform.NativeInterop.Eka.AppCore.SettingsManager.MandatoryFields>(this.MandatoryCompoundMembers, __obj.MandatoryCompoundMembers))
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
