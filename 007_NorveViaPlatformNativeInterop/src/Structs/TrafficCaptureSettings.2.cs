using System;
using System.Text;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct TrafficCaptureSettings (prague_id: 979603940 /0x3A6391E4/), size = 88
    /// </summary>
    [NativeStructInfo(Size = 88, Id = 979603940)]
    public class TrafficCaptureSettings : TaskSettings
    {
        /// <summary>
        /// Gets or sets the destination
        /// </summary>
        /// <MetaSerialization FieldOffset="64" Index="14">
        /// <HtmlType RativeType="prague_string">string</HtmlType>
        /// <ManagedType>string</ManagedType>
        /// </MetaSerialization>
        public virtual string destination
        {
            get
            {
                // The string slot follows the TaskSettings base at 64 and ends at 80.
                var result = Holder.GetString(64, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetString(value, 64, 16);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the timeLimit
        /// </summary>
        /// <MetaSerialization FieldOffset="80" Index="15">
        /// <HtmlType RativeType="prague_u32">uint32_t</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 timeLimit
        {
            get
            {
                // Raw 32-bit limit with no units applied here; 80 + 4 = 84 of 88 bytes.
                var result = Holder.GetUInt32(80, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 80, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
