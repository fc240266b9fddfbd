/*
 * Wraps a native service-policy record whose optional settings struct is addressed at the very
 * start of the native memory. Both the presence check and the copy therefore use the struct's own
 * address cast to NativeObject*. TryGetSettingsCopy returns null and false when the slot is empty,
 * and otherwise returns the copy from Module1.CopyOptionalStruct. Equals first compares the
 * optional structs natively through Module1.AreOptionalStructsEqual, and then compares the
 * PolicyAttributes through PolicyAttributes.Equals.
 */
#pragma warning disable 1591
namespace NorveVia.Platform.NativeInterop.Eka.AppCore.Facade
{
    /// <summary>
    /// A wrapper class for cpp-kill structure 'app_core::facade::ServicePolicy'
    /// </summary>
    [global::NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 2487521691)]
    #pragma warning disable 108
    public partial class ServicePolicy : global::NorveVia.Platform.NativeInterop.Details.EkaStruct, global::NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    #pragma warning restore 108
    {
        /// <summary>
        /// The internal constructors pass this type's fixed id; the protected ones forward an id
        /// from a derived wrapper.
        /// </summary>
        internal ServicePolicy(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder, 2487521691)
        {
        }
        
        internal unsafe ServicePolicy(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2487521691)
        {
        }
        
        protected unsafe ServicePolicy(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }
        
        protected ServicePolicy(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id) : base(holder, id)
        {
        }
        
        internal unsafe global::app_core.facade.ServicePolicy* NativePointer()
        {
            return ((global::app_core.facade.ServicePolicy*)(this.GetNativeValue()));
        }
        
        /// <summary>
        /// Single (out) parameter method wrapper for 'app_core::facade::ServicePolicy::TryGetSettingsCopy'
        /// </summary>
        /// <param name="value">The output parameter of the method</param>
        /// <returns>The result of the method</returns>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool TryGetSettingsCopy(out global::NorveVia.Platform.NativeInterop.Details.EkaStruct value)
        {
            // The struct's start address is treated as the optional struct itself. If none is
            // present, value is null and the copy routine is not called.
            if (!global::Module1.HasOptionalStruct(((global::NativeLayouts.NativeObject*)(this.GetNativeValue()))))
            {
                global::System.GC.KeepAlive(this);
                value = null;
                return false;
            }

            // The pointer is cast to the typed struct and back to NativeObject*, so the copy is
            // taken from the struct's start address just as in the check.
            global::app_core.facade.ServicePolicy* p = ((global::app_core.facade.ServicePolicy*)(this.GetNativeValue()));
            value = global::Module1.CopyOptionalStruct(((global::NativeLayouts.NativeObject*)(p)));
            global::System.GC.KeepAlive(this);
            return true;
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns>true if the specified object is equal to the current object; otherwise, false.</returns>
        [return: global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override unsafe bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServicePolicy __obj = obj as global::NorveVia.Platform.NativeInterop.Eka.AppCore.Facade.ServicePolicy;
            if (__obj == null)
            {
                return false;
            }

            // The other object's native address is fetched once and handed, together with this
            // one, to the native comparison.
            void* other = __obj.GetNativeValue();
            bool __retres;
            // The optional structs are compared natively first. PolicyAttributes is read only if
            // they match, and it is then compared element by element through
            // PolicyAttributes.Equals.
            if (global::Module1.AreOptionalStructsEqual(((global::NativeLayouts.NativeObject*)(this.GetNativeValue())), ((global::NativeLayouts.NativeObject*)(other))) && this.PolicyAttributes.Equals(__obj.PolicyAttributes))
            {
                __retres = true;
            }
            else
            {
                __retres = false;
            }

            // Both wrappers stay reachable until the native comparison and the attribute reads are
            // complete.
            global::System.GC.KeepAlive(this);
            global::System.GC.KeepAlive(obj);
            global::System.GC.KeepAlive(this);
            return __retres;
        }
    }
}
#pragma warning restore 1591
