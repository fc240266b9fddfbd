using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
    // The captcha records of a login session (SessionParams.Captcha, AvailableCaptchaServices). The
    // ids are those that ContructFactory builds them for. The native layouts give no offsets: the
    // layout is inferred from the callers (SessionParams copies a captcha as a byte list at 0 and a
    // 32-bit field at 16; a service names its captcha type in a native text at 0, as
    // CaptchaServiceWithSettings2 does).

    /// <summary>
    /// The image of a text captcha, as the bytes the server sent.
    /// </summary>
    [NativeStructInfo(Id = 3032081048U)]
    public class Captcha : EkaStruct, IUnknownStruct
    {
        public Captcha() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(3032081048U)) {}

        internal Captcha(IStructHolder holder)
            : base(holder, 3032081048U)
        {
        }

        internal unsafe Captcha(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3032081048U)
        {
        }

        public unsafe IList<byte> CaptchaProperty
        {
            get
            {
                ByteVectorWrapper result = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, GetNativeValue()));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>
    /// A captcha service that the server offers for a session.
    /// </summary>
    [NativeStructInfo(Id = 2594086684U)]
    public class CaptchaServiceWithSettings : EkaStruct, IUnknownStruct
    {
        internal CaptchaServiceWithSettings(IStructHolder holder)
            : base(holder, 2594086684U)
        {
        }

        internal unsafe CaptchaServiceWithSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2594086684U)
        {
        }

        public string CaptchaType
        {
            get { string result = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return result; }
        }

        // The site key follows the 32-byte type string, as in CaptchaServiceWithSettings2.
        public string HCaptchaSitekey
        {
            get { string result = m_holder.GetString(32, 32, 0); GC.KeepAlive(this); return result; }
        }
    }

    /// <summary>
    /// The native vector of captcha services that SessionParams.AvailableCaptchaServices views,
    /// under the name that property gives it.
    /// </summary>
    internal class lb : VectorWrapperReferenceBase<CaptchaServiceWithSettings>
    {
        public lb(IStructHolder holder)
            : base(holder)
        {
        }

        public override void Add(CaptchaServiceWithSettings item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, CaptchaServiceWithSettings item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }

    /// <summary>
    /// The native vector of captcha services that StartSessionResponse.AvailableCaptchaServices
    /// views, under the name that property gives it (as lb).
    /// </summary>
    internal class CaptchaServiceWithSettings2Array : VectorWrapperReferenceBase<CaptchaServiceWithSettings2>
    {
        public CaptchaServiceWithSettings2Array(IStructHolder holder)
            : base(holder)
        {
        }

        public override void Add(CaptchaServiceWithSettings2 item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, CaptchaServiceWithSettings2 item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException();
            }
            InsertImpl(index, item);
        }
    }
}
