/*
 * Wraps a 144-byte native structure and adds one read-only list of strings to what TaskAskAction
 * provides; the getter fetches the list through the inherited Holder on each access.
 */
using System;
using System.Runtime.InteropServices;
                                                                                      
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums;

namespace NorveVia.Platform.NativeInterop.Structs
{
    /// <summary>
    /// Struct AskCurrentUserToCloseDiskAccessingWindows (prague_id: 537306200 /0x2006A458/), size = 144
    /// </summary>
    [NativeStructInfo(Size = 144, Id = 537306200)]
    public class AskCurrentUserToCloseDiskAccessingWindows : TaskAskAction
    {
        /// <summary>
        /// Gets the VolumeNames
        /// </summary>
        /// <MetaSerialization FieldOffset="128" Index="16">
        /// <ManagedType>IExtendedList&lt;String&gt;</ManagedType>
        /// <HtmlType RativeType="cExtendedList&lt;cUTF16String,prague_u32,cUTF16StringEntry&gt;">IExtendedList&lt;WString&gt;</HtmlType>
        /// <NativeType>WString</NativeType>
        /// </MetaSerialization>
        public virtual IExtendedList<string> VolumeNames
        {
            get
            {
                // Offset 128 plus the 16-byte list slot gives 144, so this field ends the struct.
                var result = Holder.GetStringList(128, 16, 0);
                // Keeps this wrapper reachable until the Holder call has returned.
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
