using System;
using System.Text;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct RegistryScanTaskStatistics (prague_id: 598045056 /0x23A57180/), size = 56
    /// </summary>
    [NativeStructInfo(Size = 56, Id = 598045056)]
    public class RegistryScanTaskStatistics : TaskStatistics
    {
        /// <summary>
        /// Gets or sets the current
        /// </summary>
        /// <MetaSerialization FieldOffset="32" Index="16">
        /// <HtmlType RativeType="prague_u32">uint32_t</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 current
        {
            get
            {
                // Fields follow the TaskStatistics base at 32; current and total are independent,
                // and neither is checked against the other.
                var result = Holder.GetUInt32(32, 4, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 32, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the total
        /// </summary>
        /// <MetaSerialization FieldOffset="36" Index="17">
        /// <HtmlType RativeType="prague_u32">uint32_t</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 total
        {
            get
            {
                var result = Holder.GetUInt32(36, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 36, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the progressText
        /// </summary>
        /// <MetaSerialization FieldOffset="40" Index="18">
        /// <HtmlType RativeType="prague_string">string</HtmlType>
        /// <ManagedType>string</ManagedType>
        /// </MetaSerialization>
        public virtual string progressText
        {
            get
            {
                // 40 + 16 = 56, the declared size.
                var result = Holder.GetString(40, 16, 2);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetString(value, 40, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
