// ProfileEx, moved unchanged out of Structs.cs (left out: other records of it stand twice), so that this
// record, laid out after the built Profile (920 bytes), builds on its own; ProfileEx.cs is the older
// layout's copy.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
namespace NorveVia.Platform.NativeInterop.Structs
{

/// <summary>
/// Native record of 968 bytes (0x3C8). The two fields below fill its tail: 0x398 + 32 = 0x3B8, then
/// 0x3B8 + 16 = 0x3C8. Any new field must shift these offsets and the Size together.
/// </summary>
[NativeStructInfo(Id = 1445376u, Size = 968u)]
public class ProfileEx : Profile
{
    public virtual ProfileExList profiles
    {
        get
        {
            // The last argument is the field's ordinal within this class (0, 1, ...), not an
            // offset. It must stay unique and in step with the field order the native side
            // expects.
            ProfileExList __ret = Marshaller.Default.ReadStruct<ProfileExList>(Holder, 0x398UL, 32UL, 0UL);
            // Keeps this wrapper, and so the memory behind Holder, reachable until the read is
            // done. Without it the object could be collected mid-call and the native block freed
            // under the marshaller.
            GC.KeepAlive(this);
            return __ret;
        }
        set
        {
            // Copies into the existing 32-byte record through the getter instead of replacing the
            // pointer. Other wrappers over the same memory therefore see the new contents.
            profiles.op_Assign(value);
            GC.KeepAlive(this);
        }
    }
    /// <summary>
    /// There is no setter. Change entries through the returned list, which is read from the 16-byte
    /// slot at 0x3B8.
    /// </summary>
    public virtual IExtendedList<TaskReportDsc> reports
    {
        get
        {
            IExtendedList<TaskReportDsc> __ret = Marshaller.Default.ReadStructList<TaskReportDsc>(Holder, 0x3B8UL, 16UL, 1UL);
            GC.KeepAlive(this);
            return __ret;
        }
    }
}
}
