// The fields of the safe-browser records that hold cookie lists (NavigateParams, RefererCookies, LaunchInfo),
// as their Equals compare them; the layout is inferred as in SafeBanking.Fields.ka.cs. The lists are the
// typed vector wrappers over the field (Details/CookieList.cs, ByteVectorWrapper).
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.SafeBanking.SafeBrowser
{
    internal static unsafe class CookieFields
    {
        internal static IList<Cookie> List(EkaStruct record, IStructHolder holder, int offset)
        {
            var value = new CookieList(new StructHolderFieldReference(holder, F.At(record, offset)));
            GC.KeepAlive(record);
            return value;
        }
    }

    public partial class RefererCookies
    {
        internal const int Size = 32 + SafeBankingFields.VectorSize;

        public IList<Cookie> RequestCookies => CookieFields.List(this, m_holder, 32);
    }

    public partial class NavigateParams
    {
        internal const int Size = 120 + RefererCookies.Size;

        public string Url
        {
            get => F.Text(this, 8);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetText(this, 8, value);
        }
        public string Referer => F.Text(this, 40);
        public IList<Cookie> RequestCookies => CookieFields.List(this, m_holder, 72);

        public unsafe IList<byte> Data
        {
            get
            {
                var value = new ByteVectorWrapper(new StructHolderFieldReference(m_holder, F.At(this, 96)));
                GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe RefererCookies RefererCookies
        {
            get
            {
                var value = new RefererCookies(m_holder, F.At(this, 120));
                GC.KeepAlive(this);
                return value;
            }
        }
    }

    public partial class LaunchInfo
    {
        // The safe-browser launcher makes one and fills it (id from LaunchInfo.cs).
        public LaunchInfo() : base(NativePragueStruct.Create(349098306u), 349098306u)
        {
        }

        public BrowserType BrowserType
        {
            get => (BrowserType)F.U32(this, 0);
            set => F.SetU32(this, 0, (uint)value);
        }

        public unsafe long UserPid
        {
            get => (long)F.U64(this, 8);
            set
            {
                *(long*)F.At(this, 8) = value;
                GC.KeepAlive(this);
            }
        }

        public unsafe NavigateParams NavigateParams
        {
            get
            {
                var value = new NavigateParams(m_holder, F.At(this, 16));
                GC.KeepAlive(this);
                return value;
            }
        }

        public bool IsSafeBrowser
        {
            get => F.Flag(this, 16 + NavigateParams.Size);
            set => NorveVia.Platform.NativeInterop.Eka.AppCore.TaskManager.V2.TaskRecordFields.SetFlag(this, 16 + NavigateParams.Size, value);
        }

        public bool? TransferBrowserProfile
        {
            get => SafeBankingFields.OptionalFlag(this, 24 + NavigateParams.Size);
            set => SafeBankingFields.SetOptionalFlag(this, 24 + NavigateParams.Size, value);
        }
        public BrowserType LaunchFromBrowserType => (BrowserType)F.U32(this, 32 + NavigateParams.Size);
    }
}
