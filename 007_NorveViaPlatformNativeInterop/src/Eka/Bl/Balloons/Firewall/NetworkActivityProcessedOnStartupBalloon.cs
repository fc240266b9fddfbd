// Balloon records that the UI's balloon and toast code names and no file of this part holds.
// Ids are the CRC-32 of the dotted native name. The native layouts give no offsets: the fields
// are inferred from their callers (4-byte enums, 32-byte texts, 1-byte flags), in the order named.
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using F = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.ReportFields;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.Firewall
{
    /// <summary>
    /// One application's network activity at system start was allowed or blocked.
    /// </summary>
    [NativeStructInfo(Id = 614179683u)]
    public class NetworkActivityProcessedOnStartupBalloon : EkaStruct, IUnknownStruct
    {
        internal NetworkActivityProcessedOnStartupBalloon(IStructHolder holder)
            : base(holder, 614179683u)
        {
        }

        internal unsafe NetworkActivityProcessedOnStartupBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 614179683u)
        {
        }

        protected unsafe NetworkActivityProcessedOnStartupBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected NetworkActivityProcessedOnStartupBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.firewall.NetworkActivityProcessedOnStartupBalloon* ToNativePointer()
        {
            return (bl.balloons.firewall.NetworkActivityProcessedOnStartupBalloon*)GetNativeValue();
        }

        public Result Result => (Result)F.U32(this, 0);

        public string ApplicationName => F.Text(this, 8);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is NetworkActivityProcessedOnStartupBalloon other))
            {
                return false;
            }
            bool result = Result == other.Result && ApplicationName == other.ApplicationName;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Several applications' network activities at system start were allowed or blocked.
    /// </summary>
    [NativeStructInfo(Id = 1836006915u)]
    public class MultipleNetworkActivitiesProcessedOnStartupBalloon : EkaStruct, IUnknownStruct
    {
        internal MultipleNetworkActivitiesProcessedOnStartupBalloon(IStructHolder holder)
            : base(holder, 1836006915u)
        {
        }

        internal unsafe MultipleNetworkActivitiesProcessedOnStartupBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 1836006915u)
        {
        }

        protected unsafe MultipleNetworkActivitiesProcessedOnStartupBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected MultipleNetworkActivitiesProcessedOnStartupBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.firewall.MultipleNetworkActivitiesProcessedOnStartupBalloon* ToNativePointer()
        {
            return (bl.balloons.firewall.MultipleNetworkActivitiesProcessedOnStartupBalloon*)GetNativeValue();
        }

        public Result Result => (Result)F.U32(this, 0);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is MultipleNetworkActivitiesProcessedOnStartupBalloon other))
            {
                return false;
            }
            bool result = Result == other.Result;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}

namespace bl.balloons.firewall
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct NetworkActivityProcessedOnStartupBalloon
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct MultipleNetworkActivitiesProcessedOnStartupBalloon
    {
    }
}
