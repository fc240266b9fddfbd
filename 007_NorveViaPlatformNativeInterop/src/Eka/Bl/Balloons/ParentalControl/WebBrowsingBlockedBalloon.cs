// Balloon records that the UI's balloon and toast code names and no file of this part holds.
// Ids are the CRC-32 of the dotted native name. The native layouts give no offsets: the fields
// are inferred from their callers (4-byte enums, 32-byte texts, 1-byte flags), in the order named.
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ParentalControl
{
    /// <summary>
    /// Parental control blocked a web site; Reason tells why.
    /// </summary>
    [NativeStructInfo(Id = 3819178161u)]
    public class WebBrowsingBlockedBalloon : EkaStruct, IUnknownStruct
    {
        internal WebBrowsingBlockedBalloon(IStructHolder holder)
            : base(holder, 3819178161u)
        {
        }

        internal unsafe WebBrowsingBlockedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3819178161u)
        {
        }

        protected unsafe WebBrowsingBlockedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected WebBrowsingBlockedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.parental_control.WebBrowsingBlockedBalloon* ToNativePointer()
        {
            return (bl.balloons.parental_control.WebBrowsingBlockedBalloon*)GetNativeValue();
        }

        public WebSiteBlockReason Reason => (WebSiteBlockReason)F.U32(this, 0);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is WebBrowsingBlockedBalloon other))
            {
                return false;
            }
            bool result = Reason == other.Reason;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}

namespace bl.balloons.parental_control
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct WebBrowsingBlockedBalloon
    {
    }
}
