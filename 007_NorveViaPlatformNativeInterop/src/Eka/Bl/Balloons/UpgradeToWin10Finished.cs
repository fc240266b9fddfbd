/*
 * Managed wrapper over a native record bound to the type id in its attribute, with no fields
 * readable through this class. Constructors bind it either to a holder or to an existing native
 * pointer, and derived types can supply their own id. Equality depends only on type, so any two
 * instances of this type compare equal.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;

using bl_balloons_UpgradeToWin10Finished=bl.balloons.UpgradeToWin10Finished;


using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
    [NativeStructInfo(Id = 0x01297CF5u)]
    public class UpgradeToWin10Finished : EkaStruct, IUnknownStruct
    {
        internal UpgradeToWin10Finished(IStructHolder holder)
            :base(holder, 0x01297CF5u)
        {
        }

        /// <summary>
        /// Wraps memory that already exists at the given pointer and tags it with this type's id.
        /// </summary>
        internal unsafe UpgradeToWin10Finished(IStructHolder owner, void *pointer)
            :base(owner, pointer, 0x01297CF5u)
        {
            ;
        }

        /// <summary>
        /// Derived types pass their own id so the base binds the same pointer under that id.
        /// </summary>
        protected unsafe UpgradeToWin10Finished(IStructHolder owner, void *pointer, uint id)
            :base(owner, pointer, id)
        {
            ;
        }

        protected UpgradeToWin10Finished(IStructHolder holder, uint id): base(holder, id)
        {
        }


        internal unsafe bl_balloons_UpgradeToWin10Finished* ToNativePointer()
        {
            return (bl_balloons_UpgradeToWin10Finished*)GetNativeValue();
        }
        /// <summary>
        /// The result is marshalled as a single byte for native callers.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }
            // No field is compared, so passing this as-check means equal; an instance of a derived
            // type also passes it.
            var value_ = obj as UpgradeToWin10Finished;
            if(value_ == null)
            {
                return false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return true;
        }
    }
}
