/*
 * Wraps a native per-user URL entry holding a start action, URL, title, stub-modified flag and
 * non-persistent flags, and defines equality over all five.
 */
using System;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking
{
    [NativeStructInfo(Id = 3693919976u)]
    public partial class UserUrlSettings : EkaStruct, IUnknownStruct
    {
        internal UserUrlSettings(IStructHolder holder)
            : base(holder, 3693919976u)
        {
        }

        internal unsafe UserUrlSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3693919976u)
        {
        }

        protected unsafe UserUrlSettings(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected UserUrlSettings(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.UserUrlSettings* GetUserUrlSettingsPointer()
        {
            return (safe_banking.UserUrlSettings*)GetNativeValue();
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // A null or non-UserUrlSettings argument returns false before any native read.
            UserUrlSettings userUrlSettings = obj as UserUrlSettings;
            if (userUrlSettings == null)
            {
                return false;
            }

            bool result;
            // NonPersistentFlags takes part in equality, so two entries alike in every other
            // member still differ if their NonPersistentFlags differ. The chain stops at the first
            // mismatch, starting with StartAction.
            if (((StartAction == userUrlSettings.StartAction && Url == userUrlSettings.Url) && Title == userUrlSettings.Title) && IsModifiedFromStub == userUrlSettings.IsModifiedFromStub && NonPersistentFlags == userUrlSettings.NonPersistentFlags)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Both wrappers stay reachable until the member reads above have returned.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
