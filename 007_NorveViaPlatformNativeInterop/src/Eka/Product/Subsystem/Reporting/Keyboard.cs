/*
 * Wraps a native Keyboard struct with type number 3608059933 and gives it value equality over
 * Vendor, Path and Name. The constructors pass the holder and an optional existing pointer to
 * EkaStruct, and accessors read through GetNativeValue.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 3608059933u)]
    public partial class Keyboard : EkaStruct, IUnknownStruct
    {
        #region IStructHolder ctor
        
        /// <summary>
        /// With no pointer given, the native memory is whatever the EkaStruct constructor sets up
        /// for this holder and type number.
        /// </summary>
        internal Keyboard(IStructHolder holder): 
                base(holder, 3608059933u) { }
        
        #endregion
        
        #region IStructOwner ctor
        
        internal unsafe Keyboard(IStructHolder owner, void *pointer) : 
                base(owner, pointer, 3608059933u) { }
        
        #endregion
        
        /// <summary>
        /// The protected overloads let a derived class pass its own type number.
        /// </summary>
        protected unsafe Keyboard(IStructHolder owner, void *pointer, uint id) : 
                base(owner, pointer, id) { }
        
        protected Keyboard(IStructHolder holder, uint id) : 
                base(holder, id) { }
        
        internal unsafe new product.subsystem.reporting.Keyboard* AsNativePointer() {
            return (product.subsystem.reporting.Keyboard*)GetNativeValue();
        }
        
        public unsafe string Vendor
        {
            get {
                // Copies the characters at the struct's address into a new managed string that
                // does not depend on the native buffer afterwards.
                string res = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
        
                // Keeps the wrapper reachable until the native read has finished.
                GC.KeepAlive(this);
                return res;
            }
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as Keyboard;
            if (other == null)
                return false;
            // Vendor is a string compared by content, so two null vendors are equal; && skips Path
            // and Name once Vendor differs.
            bool res = Vendor == other.Vendor && 
                     Path == other.Path && 
                     Name == other.Name;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }
    }
}
