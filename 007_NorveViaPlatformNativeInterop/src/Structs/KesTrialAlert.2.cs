/*
 * Wraps an 88-byte native structure and adds one boolean to what TaskHeader provides; the getter
 * and setter read and write it through the inherited Holder.
 */
using System;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct KesTrialAlert (prague_id: 618847682 /0x24E2DDC2/), size = 88
    /// </summary>
    [NativeStructInfo(Size = 88, Id = 618847682)]
    public class KesTrialAlert : TaskHeader
    {
        /// <summary>
        /// Gets or sets the snooze
        /// </summary>
        /// <MetaSerialization FieldOffset="80" Index="14">
        /// <HtmlType RativeType="prague_bool">bool</HtmlType>
        /// <ManagedType MarshalAs="System.Runtime.InteropServices.UnmanagedType.U1">bool</ManagedType>
        /// </MetaSerialization>
        public virtual bool snooze
        {
            // Marshaled as one byte, although the native slot is 4 bytes wide.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Reads bytes 80 to 83; index 0 marks the first field this class adds, and the
                // setter passes no index.
                var result = Holder.GetBool(80, 4, 0);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                Holder.SetBool(value, 80, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
