using System;
using System.Text;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct WebSiteControlReportEvent (prague_id: 263040256 /0xFADAD00/), size = 184
    /// </summary>
    [NativeStructInfo(Size = 184, Id = 263040256)]
    public class WebSiteControlReportEvent : TaskHeader
    {
        /// <summary>
        /// Gets or sets the EventId
        /// </summary>
        /// <MetaSerialization FieldOffset="80" Index="14">
        /// <HtmlType RativeType="prague_u64">uint64_t</HtmlType>
        /// <ManagedType>UInt64</ManagedType>
        /// </MetaSerialization>
        public virtual UInt64 EventId
        {
            get
            {
                // Fields start at 80 after the TaskHeader base; a 64-bit id takes 8 bytes, up to
                // 88.
                var result = Holder.GetUInt64(80, 8, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt64(value, 80, 8);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the DateTime
        /// </summary>
        /// <MetaSerialization FieldOffset="88" Index="15">
        /// <HtmlType RativeType="tDateTime">uint32_t</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 DateTime
        {
            get
            {
                // Raw 32-bit tDateTime value handed over without conversion; the caller interprets
                // it.
                var result = Holder.GetUInt32(88, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 88, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Url
        /// </summary>
        /// <MetaSerialization FieldOffset="96" Index="16">
        /// <HtmlType RativeType="prague_string">string</HtmlType>
        /// <ManagedType>string</ManagedType>
        /// </MetaSerialization>
        public virtual string Url
        {
            get
            {
                // Url, Domain and UserName are consecutive 16-byte string slots at 96, 112 and
                // 128.
                var result = Holder.GetString(96, 16, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetString(value, 96, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Domain
        /// </summary>
        /// <MetaSerialization FieldOffset="112" Index="17">
        /// <HtmlType RativeType="prague_string">string</HtmlType>
        /// <ManagedType>string</ManagedType>
        /// </MetaSerialization>
        public virtual string Domain
        {
            get
            {
                var result = Holder.GetString(112, 16, 3);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetString(value, 112, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the UserName
        /// </summary>
        /// <MetaSerialization FieldOffset="128" Index="18">
        /// <HtmlType RativeType="prague_string">string</HtmlType>
        /// <ManagedType>string</ManagedType>
        /// </MetaSerialization>
        public virtual string UserName
        {
            get
            {
                var result = Holder.GetString(128, 16, 4);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetString(value, 128, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the AccessStatus
        /// </summary>
        /// <MetaSerialization FieldOffset="144" Index="19">
        /// <HtmlType RativeType="enWebFilterReportResult_t">enWebFilterReportResult_t</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 AccessStatus
        {
            get
            {
                // Raw enWebFilterReportResult_t value exposed as UInt32; no range check is made
                // here.
                var result = Holder.GetUInt32(144, 4, 5);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 144, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Reason
        /// </summary>
        /// <MetaSerialization FieldOffset="148" Index="20">
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 Reason
        {
            get
            {
                var result = Holder.GetUInt32(148, 4, 6);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 148, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the Category
        /// </summary>
        /// <MetaSerialization FieldOffset="152" Index="21">
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 Category
        {
            get
            {
                var result = Holder.GetUInt32(152, 4, 7);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 152, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets the ContentCategories
        /// </summary>
        /// <MetaSerialization FieldOffset="160" Index="22">
        /// <ManagedType>IExtendedList&lt;UInt32&gt;</ManagedType>
        /// <HtmlType RativeType="cExtendedList&lt;enWebFilterCategory,prague_u32,tCategoryEntry&gt;">IExtendedList&lt;enWebFilterCategory&gt;</HtmlType>
        /// </MetaSerialization>
        public virtual IExtendedList<UInt32> ContentCategories
        {
            get
            {
                // Get-only: the list is a live view over the 16-byte list slot at 160, and it is
                // changed through its own members instead of being replaced.
                var result = Holder.GetUInt32List(160, 16, 8);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the Severity
        /// </summary>
        /// <MetaSerialization FieldOffset="176" Index="23">
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 Severity
        {
            get
            {
                // 176 + 4 = 180, inside the 184-byte size.
                var result = Holder.GetUInt32(176, 4, 9);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 176, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
