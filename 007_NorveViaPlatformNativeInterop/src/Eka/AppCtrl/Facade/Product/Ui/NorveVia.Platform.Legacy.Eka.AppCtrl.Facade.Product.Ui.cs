/*
 * Wraps a native record, tagged with a fixed struct id, as a managed object whose memory is
 * reached through GetNativeValue on the EkaStruct base. Rating reinterprets the 32 bits at the
 * record's own address as an unsigned value. Equals compares Rating, Detected and DetectName field
 * by field.
 */
#region Using Directives

using NorveVia.Platform.NativeInterop.Details;
using System;

#endregion

namespace NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui
{

    [NativeStructInfo(Id = 1797850366)]
    public partial class ApplicationSecurityRating : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        /// <summary>
        /// Builds the wrapper over storage reached through holder, passing the same id that the
        /// NativeStructInfo attribute declares.
        /// </summary>
        internal ApplicationSecurityRating(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder)
            : base(holder, 1797850366)
        {
        }

        internal unsafe ApplicationSecurityRating(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer)
            : base(owner, pointer, 1797850366)
        {
        }

        /// <summary>
        /// Subclasses pass their own id here instead of this type's fixed one.
        /// </summary>
        protected unsafe ApplicationSecurityRating(global::NorveVia.Platform.NativeInterop.Details.IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ApplicationSecurityRating(global::NorveVia.Platform.NativeInterop.Details.IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe app_ctrl.facade.product.ui.ApplicationSecurityRating* GetNativeStructPointer()
        {
            return (app_ctrl.facade.product.ui.ApplicationSecurityRating*)GetNativeValue();
        }

        public unsafe uint Rating
        {
            get
            {
                // Reads the first four bytes at the record's address. The uint cast keeps the
                // bits, so in the default unchecked context a stored -1 comes back as 4294967295.
                int result = *(int*)(GetNativeValue());
                // Keeps the wrapper reachable until the raw pointer has been read.
                GC.KeepAlive(this);
                return (uint)result;
            }

            set
            {
                *(int*)(GetNativeValue()) = (int)(value);
                GC.KeepAlive(this);
            }
        }

        public override bool Equals(System.Object obj)
        {
            if (obj == null)
            {
                return false;
            }

            ApplicationSecurityRating other = obj as ApplicationSecurityRating;

            if ((object)other == null)
            {
                return false;
            }

            bool result = this.Rating == other.Rating &&
            this.Detected == other.Detected &&
            this.DetectName == other.DetectName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
