using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Regions
{
    /// <summary>
    /// The region the user chose, sent to IRegionChoiceService.ChangeRegionAsync. The id is the
    /// CRC-32 of ucp.facade.RegionChoiceData (the choice service's and callback's ids follow the
    /// same rule in ucp.facade); the layout is inferred like the region list's: a native text takes
    /// 32 bytes, in the order the chat sets them.
    /// </summary>
    [NativeStructInfo(Id = 1351599275U)]
    public class RegionChoiceData : EkaStruct, IUnknownStruct
    {
        public RegionChoiceData()
        {
        }

        internal RegionChoiceData(IStructHolder holder)
            : base(holder, 1351599275U)
        {
        }

        internal unsafe RegionChoiceData(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1351599275U)
        {
        }

        public string CountryCode
        {
            get { string result = m_holder.GetString(0, 32, 0); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 0, 32); GC.KeepAlive(this); }
        }

        public string Locale
        {
            get { string result = m_holder.GetString(32, 32, 1); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 32, 32); GC.KeepAlive(this); }
        }
    }
}
