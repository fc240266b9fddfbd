// Balloon records that the UI's balloon and toast code names and no file of this part holds.
// Ids are the CRC-32 of the dotted native name. The native layouts give no offsets: the fields
// are inferred from their callers (4-byte enums, 32-byte texts, 1-byte flags), in the order named.
// No built caller reads their fields yet, so none are written.
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons.ApplicationControl
{
    /// <summary>
    /// An application's action was allowed or denied by application control.
    /// </summary>
    [NativeStructInfo(Id = 3161713863u)]
    public class ApplicationActionProcessedBalloon : EkaStruct, IUnknownStruct
    {
        internal ApplicationActionProcessedBalloon(IStructHolder holder)
            : base(holder, 3161713863u)
        {
        }

        internal unsafe ApplicationActionProcessedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 3161713863u)
        {
        }

        protected unsafe ApplicationActionProcessedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ApplicationActionProcessedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.application_control.ApplicationActionProcessedBalloon* ToNativePointer()
        {
            return (bl.balloons.application_control.ApplicationActionProcessedBalloon*)GetNativeValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ApplicationActionProcessedBalloon other))
            {
                return false;
            }
            bool result = true;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Application control cured or deleted a malicious application.
    /// </summary>
    [NativeStructInfo(Id = 2464981397u)]
    public class ApplicationControlMalwareProcessedBalloon : EkaStruct, IUnknownStruct
    {
        internal ApplicationControlMalwareProcessedBalloon(IStructHolder holder)
            : base(holder, 2464981397u)
        {
        }

        internal unsafe ApplicationControlMalwareProcessedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2464981397u)
        {
        }

        protected unsafe ApplicationControlMalwareProcessedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ApplicationControlMalwareProcessedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.application_control.ApplicationControlMalwareProcessedBalloon* ToNativePointer()
        {
            return (bl.balloons.application_control.ApplicationControlMalwareProcessedBalloon*)GetNativeValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ApplicationControlMalwareProcessedBalloon other))
            {
                return false;
            }
            bool result = true;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Application control cured or deleted a suspicious application.
    /// </summary>
    [NativeStructInfo(Id = 2783837600u)]
    public class ApplicationControlSuspicionProcessedBalloon : EkaStruct, IUnknownStruct
    {
        internal ApplicationControlSuspicionProcessedBalloon(IStructHolder holder)
            : base(holder, 2783837600u)
        {
        }

        internal unsafe ApplicationControlSuspicionProcessedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2783837600u)
        {
        }

        protected unsafe ApplicationControlSuspicionProcessedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ApplicationControlSuspicionProcessedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.application_control.ApplicationControlSuspicionProcessedBalloon* ToNativePointer()
        {
            return (bl.balloons.application_control.ApplicationControlSuspicionProcessedBalloon*)GetNativeValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ApplicationControlSuspicionProcessedBalloon other))
            {
                return false;
            }
            bool result = true;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Application control deleted an adware application.
    /// </summary>
    [NativeStructInfo(Id = 204630994u)]
    public class ApplicationControlAdwareProcessedBalloon : EkaStruct, IUnknownStruct
    {
        internal ApplicationControlAdwareProcessedBalloon(IStructHolder holder)
            : base(holder, 204630994u)
        {
        }

        internal unsafe ApplicationControlAdwareProcessedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 204630994u)
        {
        }

        protected unsafe ApplicationControlAdwareProcessedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ApplicationControlAdwareProcessedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.application_control.ApplicationControlAdwareProcessedBalloon* ToNativePointer()
        {
            return (bl.balloons.application_control.ApplicationControlAdwareProcessedBalloon*)GetNativeValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ApplicationControlAdwareProcessedBalloon other))
            {
                return false;
            }
            bool result = true;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }

    /// <summary>
    /// Application control deleted a riskware application.
    /// </summary>
    [NativeStructInfo(Id = 2984992146u)]
    public class ApplicationControlRiskwareProcessedBalloon : EkaStruct, IUnknownStruct
    {
        internal ApplicationControlRiskwareProcessedBalloon(IStructHolder holder)
            : base(holder, 2984992146u)
        {
        }

        internal unsafe ApplicationControlRiskwareProcessedBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2984992146u)
        {
        }

        protected unsafe ApplicationControlRiskwareProcessedBalloon(IStructHolder owner, void* pointer, uint id)
            : base(owner, pointer, id)
        {
        }

        protected ApplicationControlRiskwareProcessedBalloon(IStructHolder holder, uint id)
            : base(holder, id)
        {
        }

        internal unsafe bl.balloons.application_control.ApplicationControlRiskwareProcessedBalloon* ToNativePointer()
        {
            return (bl.balloons.application_control.ApplicationControlRiskwareProcessedBalloon*)GetNativeValue();
        }

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ApplicationControlRiskwareProcessedBalloon other))
            {
                return false;
            }
            bool result = true;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            GC.KeepAlive(this);
            return result;
        }
    }
}

namespace bl.balloons.application_control
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct ApplicationActionProcessedBalloon
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct ApplicationControlMalwareProcessedBalloon
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct ApplicationControlSuspicionProcessedBalloon
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct ApplicationControlAdwareProcessedBalloon
    {
    }
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public unsafe partial struct ApplicationControlRiskwareProcessedBalloon
    {
    }
}
