using System;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct ScanObjects (prague_id: 3212772096 /0xBF7F0300/), size = 520
    /// </summary>
    [NativeStructInfo(Size = 520, Id = 3212772096)]
    public class ScanObjects : ProtectionSettings
    {
        /// <summary>
        /// Gets the ScanObjectsProperty
        /// </summary>
        /// <MetaSerialization FieldOffset="456" Index="27">
        /// <HtmlType RativeType="cExtendedList&lt;enSmartScanObjectType,cScanObject,prague_u32,cScanObjectEntry&gt;">IExtendedList&lt;cScanObject&gt;</HtmlType>
        /// <ManagedType>IExtendedList&lt;ScanObject&gt;</ManagedType>
        /// </MetaSerialization>
        public virtual IExtendedList<ScanObject> ScanObjectsProperty
        {
            get
            {
                // Fields start at 456 after the ProtectionSettings base; get-only list view over
                // 16 bytes, up to 472.
                var result = Holder.GetScanObjectList(456, 16, 0);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the ScanRemovable
        /// </summary>
        /// <MetaSerialization FieldOffset="472" Index="28">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool ScanRemovable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Six 4-byte bools run from 472 to 496, with ordinals 1 to 6.
                var result = Holder.GetBool(472, 4, 1);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 472, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ScanFixed
        /// </summary>
        /// <MetaSerialization FieldOffset="476" Index="29">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool ScanFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = Holder.GetBool(476, 4, 2);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 476, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ScanRemovableFixed
        /// </summary>
        /// <MetaSerialization FieldOffset="480" Index="30">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool ScanRemovableFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Separate from ScanRemovable and ScanFixed; each flag is stored independently,
                // and nothing ties it to the other two.
                var result = Holder.GetBool(480, 4, 3);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 480, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ScanNonRemovableFixed
        /// </summary>
        /// <MetaSerialization FieldOffset="484" Index="31">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool ScanNonRemovableFixed
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = Holder.GetBool(484, 4, 4);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 484, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ScanNetwork
        /// </summary>
        /// <MetaSerialization FieldOffset="488" Index="32">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool ScanNetwork
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = Holder.GetBool(488, 4, 5);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 488, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets or sets the ScanSectors
        /// </summary>
        /// <MetaSerialization FieldOffset="492" Index="33">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool ScanSectors
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                var result = Holder.GetBool(492, 4, 6);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 492, 4);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Gets the ScanObjectSettingsPairs
        /// </summary>
        /// <MetaSerialization FieldOffset="496" Index="34">
        /// <HtmlType RativeType="cExtendedList&lt;cScanObjectSettingsPair,cScanObjectSettingsPair,prague_u32,cScanObjectSettingsPairEntry&gt;">IExtendedList&lt;cScanObjectSettingsPair&gt;</HtmlType>
        /// <ManagedType>IExtendedList&lt;ScanObjectSettingsPair&gt;</ManagedType>
        /// </MetaSerialization>
        public virtual IExtendedList<ScanObjectSettingsPair> ScanObjectSettingsPairs
        {
            get
            {
                // Get-only list view at 496..512; pairs are edited in place.
                var result = Holder.GetScanObjectSettingsPairList(496, 16, 7);
                GC.KeepAlive(this);
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the ScanControllerServiceId
        /// </summary>
        /// <MetaSerialization FieldOffset="512" Index="35">
        /// <HtmlType RativeType="prague_u32">uint32_t</HtmlType>
        /// <ManagedType>UInt32</ManagedType>
        /// </MetaSerialization>
        public virtual UInt32 ScanControllerServiceId
        {
            get
            {
                // 512 + 4 = 516, leaving 4 bytes of padding in the 520-byte struct.
                var result = Holder.GetUInt32(512, 4, 8);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Holder.SetUInt32(value, 512, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
