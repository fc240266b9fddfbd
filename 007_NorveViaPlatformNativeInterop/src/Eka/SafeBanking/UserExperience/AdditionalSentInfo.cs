/*
 * Wraps a native record of extra details sent with user-experience reports: the safe browser
 * version and a referer URL. The version is copied out of a native character buffer into a managed
 * string. Two records are equal only when both strings match.
 */
using System;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.UserExperience
{
    [NativeStructInfo(Id = 3044875260u)]
    public partial class AdditionalSentInfo : EkaStruct, IUnknownStruct
    {
        internal AdditionalSentInfo(IStructHolder holder)
            : base(holder, 3044875260u)
        {
        }

        internal unsafe AdditionalSentInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3044875260u)
        {
        }

        protected unsafe AdditionalSentInfo(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected AdditionalSentInfo(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe safe_banking.user_experience.AdditionalSentInfo* GetAdditionalSentInfoPointer()
        {
            return (safe_banking.user_experience.AdditionalSentInfo*)GetNativeValue();
        }

        public unsafe string SafeBrowserVersion
        {
            get
            {
                // A new string is made on each get, so changes to the native buffer after this
                // call don't show in the returned value.
                string result = new string(Module1.ReadNativeChars((NativeLayouts.types.NativeCharBuffer*)GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            AdditionalSentInfo additionalSentInfo = obj as AdditionalSentInfo;
            if (additionalSentInfo == null)
            {
                return false;
            }

            bool result;
            // Comparison is ordinal and case-sensitive, so versions "1.0" and "1.0 " differ. The
            // versions must be equal before RefererUrl is read at all.
            if (SafeBrowserVersion == additionalSentInfo.SafeBrowserVersion && RefererUrl == additionalSentInfo.RefererUrl)
            {
                result = true;
            }
            else
            {
                result = false;
            }

            // Holds both wrappers alive until the string reads have finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}
