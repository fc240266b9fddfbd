using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.RegionList
{
    // The records of the region list (IGetRegionListCallback.RegionListReceived): a region with the
    // locales it offers. The ids are those that ContructFactory builds them for. The native layouts
    // give no offsets: the layout is inferred from the callers, fields in the order the region views
    // read them; a native text takes 32 bytes, a vector 16.

    /// <summary>
    /// A country of the region list and the locales the product offers in it.
    /// </summary>
    [NativeStructInfo(Id = 113015667U)]
    public class Region : EkaStruct, IUnknownStruct
    {
        public Region()
        {
        }

        internal Region(IStructHolder holder)
            : base(holder, 113015667U)
        {
        }

        internal unsafe Region(IStructHolder owner, void* pointer)
            : base(owner, pointer, 113015667U)
        {
        }

        /// <summary>
        /// The native record, as the region vector stores it back.
        /// </summary>
        internal unsafe void* Value => GetNativeValue();

        public string CountryCode
        {
            get { string result = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
        }

        public string LocalizedCountryName
        {
            get { string result = m_holder.GetString(32, 32, 1); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 32, 32); GC.KeepAlive(this); }
        }

        public unsafe IList<LocaleInfo> Locales
        {
            get
            {
                LocaleInfoVector result = new LocaleInfoVector(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 64));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override string ToString() => CountryCode;
    }

    /// <summary>
    /// One locale of a region: its code, its language name in the UI's language, the other codes
    /// that stand for it, and whether the family services are offered there.
    /// </summary>
    [NativeStructInfo(Id = 19819212U)]
    public class LocaleInfo : EkaStruct, IUnknownStruct
    {
        public LocaleInfo()
        {
        }

        internal LocaleInfo(IStructHolder holder)
            : base(holder, 19819212U)
        {
        }

        internal unsafe LocaleInfo(IStructHolder owner, void* pointer)
            : base(owner, pointer, 19819212U)
        {
        }

        public string Locale
        {
            get { string result = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
        }

        public string LocalizedLanguageName
        {
            get { string result = m_holder.GetString(32, 32, 1); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 32, 32); GC.KeepAlive(this); }
        }

        public unsafe IList<string> AltLocales
        {
            get
            {
                StringVectorWrapper result = new StringVectorWrapper(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 64));
                GC.KeepAlive(this);
                return result;
            }
        }

        public SaasStatus SaasStatus
        {
            get { SaasStatus result = m_holder.Read<SaasStatus>(80, 4); GC.KeepAlive(this); return result; }
            set { m_holder.SetUInt32((uint)value, 80, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The language name under the alternative locale; its place after the status (88) is
        /// inferred like the fields above.
        /// </summary>
        public string AltLocalizedLanguageName
        {
            get { string result = m_holder.GetString(88, 32, 4); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 88, 32); GC.KeepAlive(this); }
        }
    }
}
