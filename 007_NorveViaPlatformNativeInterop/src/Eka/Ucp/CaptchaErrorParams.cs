using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    /// <summary>
    /// Wraps the details of a captcha error: the captcha services the session may offer next, a
    /// list at 0, laid out as in <see cref="SessionParams"/> (inferred).
    /// </summary>
    [NativeStructInfo(Id = 1297416194u)]
    public class CaptchaErrorParams : EkaStruct, IUnknownStruct
    {
        internal CaptchaErrorParams(IStructHolder holder) : base(holder, 1297416194u) {}

        internal unsafe CaptchaErrorParams(IStructHolder owner, void* pointer) : base(owner, pointer, 1297416194u) {}

        protected unsafe CaptchaErrorParams(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) {}

        protected CaptchaErrorParams(IStructHolder holder, uint id) : base(holder, id) {}

        public unsafe IList<CaptchaServiceWithSettings> AvailableCaptchaServices
        {
            get
            {
                // A live view of the list field, sharing this record's memory.
                IList<CaptchaServiceWithSettings> result = new lb(new StructHolderFieldReference(m_holder, m_holder.GetValue()));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
