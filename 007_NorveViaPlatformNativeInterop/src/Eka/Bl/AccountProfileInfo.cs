/*
 * Wraps a native account profile info struct and gives it value equality over Type, Alias and
 * MasterAlias. The constructors only bind a holder or raw pointer to this type's fixed struct id.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    /// <summary>Account profile information [-V1071]</summary>
    [NativeStructInfo(Id = 591517041)]
    public partial class AccountProfileInfo : EkaStruct, IUnknownStruct
    {
        internal AccountProfileInfo(IStructHolder holder) : base(holder, 591517041U)
        {
        }

        internal unsafe AccountProfileInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 591517041U)
        {
        }

        protected unsafe AccountProfileInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AccountProfileInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the native address typed as the bl struct for internal interop callers, who
        /// should keep this wrapper reachable while they use the pointer, as the accessors here do
        /// with GC.KeepAlive.
        /// </summary>
        internal unsafe bl.AccountProfileInfo* GetNativePointer()
        {
            return (bl.AccountProfileInfo*)GetNativeValue();
        }

        // [-V1001]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var it = obj as AccountProfileInfo;
            if (it == null)
            {
                return false;
            }
            // Type is compared with ==, while Alias and MasterAlias use their own Equals;
            // evaluation stops at the first mismatch.
            var result = (
                this.Type == it.Type && 
                this.Alias.Equals(it.Alias) && 
                this.MasterAlias.Equals(it.MasterAlias)
            );
            // Keeps both wrappers alive until all the native-backed reads above have completed.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);

            return result;
        }
    }
}
