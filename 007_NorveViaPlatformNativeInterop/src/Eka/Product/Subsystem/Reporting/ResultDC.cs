/*
 * Wraps a native ResultDC struct with type number 3824093314, exposing a read-write Verdict over
 * its native memory and value equality over Verdict and Operation. The constructors pass the
 * holder and an optional pointer to EkaStruct.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting
{
    using System;
    using UI.Framework.Eka.NativeStructs;
    using Details;

    [NativeStructInfo(Id = 3824093314u)]
    public partial class ResultDC : EkaStruct, IUnknownStruct
    {
        #region IStructHolder ctor

        /// <summary>
        /// With no pointer given, the native memory is whatever the EkaStruct constructor sets up
        /// for this holder and type number.
        /// </summary>
        internal ResultDC(IStructHolder holder): 
                base(holder, 3824093314u) { }

        #endregion

        #region IStructOwner ctor

        internal unsafe ResultDC(IStructHolder owner, void *pointer) : 
                base(owner, pointer, 3824093314u) { }

        #endregion

        protected unsafe ResultDC(IStructHolder owner, void *pointer, uint id) : 
                base(owner, pointer, id) { }

        protected ResultDC(IStructHolder holder, uint id) : 
                base(holder, id) { }

        internal unsafe new product.subsystem.reporting.ResultDC* AsNativePointer() {
            return (product.subsystem.reporting.ResultDC*)GetNativeValue();
        }

        public unsafe uint Verdict
        {
            get {
                // Reads the first four bytes as a signed int and returns them as uint with the
                // same bits, so a stored -2 comes back as 4294967294.
                var res = *(int*)GetNativeValue();

                GC.KeepAlive(this);
                return (uint)res;
            }
            // Writes the value back as int with the same bits, so values above int.MaxValue are
            // stored as negatives and read back unchanged.
            set {
                *(int*)GetNativeValue() = (int)value;

                GC.KeepAlive(this);
            }
        }

        public unsafe override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            var other = obj as ResultDC;
            if (other == null)
                return false;
            // Verdict is compared as int on both sides, which matches bit-for-bit uint equality;
            // Operation is read only when the verdicts match.
            var res = ((int)Verdict == (int)other.Verdict && Operation == other.Operation) ? true : false;

            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return res;
        }

    }
}
