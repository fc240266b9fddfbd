/*
 * Read-only wrapper for one captcha-service entry: a type string at byte 0 and a sitekey string at
 * byte 32, each copied into a new managed string on every read. These entries are the elements of
 * the service lists in CaptchaErrorParams2 and StartSessionResponse. Their Equals decides whether
 * those lists compare equal.
 */
using System;
using NorveVia;
using NorveVia.Platform.NativeInterop;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.NativeStructs;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    [NativeStructInfo(Id = 4098987117u)]
    public class CaptchaServiceWithSettings2 : EkaStruct, IUnknownStruct
    {
        internal CaptchaServiceWithSettings2(IStructHolder holder) : base(holder, 4098987117u) {}

        internal unsafe CaptchaServiceWithSettings2(IStructHolder owner, void* pointer) : base(owner, pointer, 4098987117u) {}

        protected unsafe CaptchaServiceWithSettings2(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected CaptchaServiceWithSettings2(IStructHolder holder, uint id) : base(holder, id) {}

        internal unsafe ucp.CaptchaServiceWithSettings2* v()
        {
            return (ucp.CaptchaServiceWithSettings2*)m_holder.GetValue();
        }

        public unsafe string CaptchaType
        {
            get
            {
                // The type is the first field, so no offset is added.
                string r = new string(NativeModule.GetStringChars((eka.types.NativeString*)m_holder.GetValue()));
                GC.KeepAlive(this);
                return r;
            }
        }

        public unsafe string HCaptchaSitekey
        {
            get
            {
                // The second string starts 32 bytes into the entry.
                string r = new string(NativeModule.GetStringChars((eka.types.NativeString*)((byte*)m_holder.GetValue()+32)));
                GC.KeepAlive(this);
                return r;
            }
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(obj, null)) return false;
            CaptchaServiceWithSettings2 other = obj as CaptchaServiceWithSettings2;
            if (ReferenceEquals(other, null)) return false;
            // Uses ordinal comparison, so two entries with the same type but different sitekeys
            // are unequal.
            bool result = CaptchaType == other.CaptchaType && HCaptchaSitekey == other.HCaptchaSitekey;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }


}
