/*
 * Wraps a native AntiBridgingConnection struct so managed code can read it and compare two
 * instances by value. The constructors pass the holder, an optional existing pointer and the type
 * number 49020307 to EkaStruct. Each accessor then reads through GetNativeValue, and Equals
 * compares Name, Description and Type.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 49020307u)]
    public partial class AntiBridgingConnection : EkaStruct, IUnknownStruct
    {
        #region IStructHolder ctor

        /// <summary>
        /// With no pointer given, the native memory is whatever the EkaStruct constructor sets up
        /// for this holder and type number.
        /// </summary>
        internal AntiBridgingConnection(IStructHolder holder): 
                base(holder, 49020307u) { }

        #endregion

        #region IStructOwner ctor

        internal unsafe AntiBridgingConnection(IStructHolder owner, void *pointer) : 
                base(owner, pointer, 49020307u) { }

        #endregion

        /// <summary>
        /// The protected overloads let a derived class pass its own type number instead of
        /// 49020307.
        /// </summary>
        protected unsafe AntiBridgingConnection(IStructHolder owner, void *pointer, uint id) : 
                base(owner, pointer, id) { }

        protected AntiBridgingConnection(IStructHolder holder, uint id) : 
                base(holder, id) { }

        internal unsafe new product.subsystem.reporting.AntiBridgingConnection* AsNativePointer() {
            return (product.subsystem.reporting.AntiBridgingConnection*)GetNativeValue();
        }

        public unsafe string Name
        {
            get {
                // The characters are read from the struct's own address and copied into a new
                // managed string, so the result does not depend on the native memory afterwards.
                string res = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));

                // Keeps the wrapper reachable until the native read above has finished.
                GC.KeepAlive(this);
                return res;
            }
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as AntiBridgingConnection;
            if (other == null)
                return false;
            // Name is a string, so == compares contents; && stops at the first mismatch and skips
            // the remaining native reads.
            bool res = Name == other.Name && 
            Description == other.Description &&
                   Type == other.Type;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
