namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Application control report event.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 262997504, Size = 216)]
    public class AppControlReportEvent :
        NorveVia.Platform.NativeInterop.Structs.TaskHeader
    {
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt64 EventId 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 80, 8, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 80, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt64 DateTime 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 88, 8, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 88, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt64 StopTime 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 96, 8, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 96, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.String UserName 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 104, 16, 3);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 104, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt64 AppID 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 120, 8, 4);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 120, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.FileHashMD5 AppHash 
        { 
            get 
            { 
                NorveVia.Platform.NativeInterop.Structs.FileHashMD5 r = Module1.vkd(Holder, 128, 32, 5);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                AppHash.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt32 AccessStatus 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 160, 4, 6);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 160, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt32 Reason 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 164, 4, 7);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 164, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt64 Duration 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 168, 8, 8);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 168, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt32 Severity 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 176, 4, 9);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 176, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual System.Byte[] UUID 
        { 
            get 
            { 
                System.Byte[] r = Module1.vfb(Holder, 180, 16, 10);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vfc(value, Holder, 180, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlReportEvent"/> for details.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.AppControlAppCategoryId> AppParentCategoryIds 
        { 
            get 
            { 
                NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.AppControlAppCategoryId> r = Module1.vkc(Holder, 200, 16, 11);
                GC.KeepAlive(this);
                return r; 
            } 
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Application status control center report.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 262998272, Size = 120)]
    public class AppTerminateGuiMessage :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal AppTerminateGuiMessage(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected AppTerminateGuiMessage(System.UInt32 id) : base(id){}
        public AppTerminateGuiMessage() : base(262998272){}

        /// <summary>
        /// See interface <see cref="AppTerminateGuiMessage"/> for details.
        /// </summary>
        public virtual System.String User 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppTerminateGuiMessage"/> for details.
        /// </summary>
        public virtual System.String AppInstanceId 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 32, 16, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 32, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppTerminateGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt64 AppID 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 48, 8, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 48, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppTerminateGuiMessage"/> for details.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.FileHashMD5 AppHash 
        { 
            get 
            { 
                NorveVia.Platform.NativeInterop.Structs.FileHashMD5 r = Module1.vkd(Holder, 56, 32, 3);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                AppHash.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppTerminateGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt64 TerminateTime 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 88, 8, 4);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 88, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppTerminateGuiMessage"/> for details.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.IExtendedList<System.UInt32> PIDs 
        { 
            get 
            { 
                NorveVia.Platform.NativeInterop.IExtendedList<System.UInt32> r = Module1.vmh(Holder, 96, 16, 5);
                GC.KeepAlive(this);
                return r; 
            } 
        }
        
        /// <summary>
        /// See interface <see cref="AppTerminateGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt32 Reason 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 112, 4, 6);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 112, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Application status control gui warning.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 262998528, Size = 96)]
    public class QuitAppCloseGuiWarning :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal QuitAppCloseGuiWarning(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected QuitAppCloseGuiWarning(System.UInt32 id) : base(id){}
        public QuitAppCloseGuiWarning() : base(262998528){}

        /// <summary>
        /// See interface <see cref="QuitAppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual System.String User 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="QuitAppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual System.String AppInstanceId 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 32, 16, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 32, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="QuitAppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual System.UInt64 AppID 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 48, 8, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 48, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="QuitAppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.FileHashMD5 AppHash 
        { 
            get 
            { 
                NorveVia.Platform.NativeInterop.Structs.FileHashMD5 r = Module1.vkd(Holder, 56, 32, 3);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                AppHash.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="QuitAppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual System.Boolean ForceClose 
        { 
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            get 
            { 
                System.Boolean r = Module1.vmq(Holder, 88, 4, 4);
                GC.KeepAlive(this);
                return r; 
            } 
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            set 
            {
                Module1.vmp(value, Holder, 88, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Computer control gui message.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 262998784, Size = 64)]
    public class ComputerControlGuiMessage :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal ComputerControlGuiMessage(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected ComputerControlGuiMessage(System.UInt32 id) : base(id){}
        public ComputerControlGuiMessage() : base(262998784){}

        /// <summary>
        /// See interface <see cref="ComputerControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt32 Severity 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 32, 4, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="ComputerControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt32 ControllerType 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 36, 4, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="ComputerControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt64 TerminateTime 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 40, 8, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 40, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="ComputerControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.String User 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 16, 16, 3);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="ComputerControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.Boolean IsRestrictionsOffTimeValid 
        { 
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            get 
            { 
                System.Boolean r = Module1.vmq(Holder, 48, 4, 4);
                GC.KeepAlive(this);
                return r; 
            } 
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            set 
            {
                Module1.vmp(value, Holder, 48, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="ComputerControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt32 RestrictionsOffTime 
        { 
            get 
            { 
                System.UInt32 r = (System.UInt32)Module1.vmm(Holder, 56, 8, 5);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 56, 8);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Application status control gui warning.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 262999040, Size = 96)]
    public class AppCloseGuiWarning :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal AppCloseGuiWarning(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected AppCloseGuiWarning(System.UInt32 id) : base(id){}
        public AppCloseGuiWarning() : base(262999040){}

        /// <summary>
        /// See interface <see cref="AppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual System.String User 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual System.String AppInstanceId 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 32, 16, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 32, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual System.UInt64 AppID 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 48, 8, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 48, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.FileHashMD5 AppHash 
        { 
            get 
            { 
                NorveVia.Platform.NativeInterop.Structs.FileHashMD5 r = Module1.vkd(Holder, 56, 32, 3);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                AppHash.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppCloseGuiWarning"/> for details.
        /// </summary>
        public virtual System.UInt64 CloseTime 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 88, 8, 4);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 88, 8);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Internet control gui message.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 262999296, Size = 48)]
    public class InternetControlGuiMessage :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal InternetControlGuiMessage(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected InternetControlGuiMessage(System.UInt32 id) : base(id){}
        public InternetControlGuiMessage() : base(262999296){}

        /// <summary>
        /// See interface <see cref="InternetControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt32 Severity 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 32, 4, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="InternetControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt32 ControllerType 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 36, 4, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="InternetControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.UInt64 TerminateTime 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 40, 8, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 40, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="InternetControlGuiMessage"/> for details.
        /// </summary>
        public virtual System.String User 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 16, 16, 3);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Report event about file download.
    /// </summary>
    /// <remarks>
    /// Internal. Used to pass download information to Control Center.
    /// </remarks>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 262999552, Size = 216)]
    public class FileDownloadControlReportEvent :
        NorveVia.Platform.NativeInterop.Structs.TaskHeader
    {
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt64 EventId 
        { 
            get 
            { 
                System.UInt64 r = Module1.vmm(Holder, 80, 8, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vml(value, Holder, 80, 8);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt32 DateTime 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 88, 4, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 88, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.String FileName 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 96, 16, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 96, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.String Extension 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 112, 16, 3);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 112, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.String Category 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 128, 16, 4);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 128, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt32 ContentCategory 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 144, 4, 5);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 144, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.String Url 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 152, 16, 6);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 152, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.String Domain 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 168, 16, 7);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 168, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.String UserName 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 184, 16, 8);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 184, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt32 AccessStatus 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 200, 4, 9);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 200, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt32 Reason 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 204, 4, 10);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 204, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="FileDownloadControlReportEvent"/> for details.
        /// </summary>
        public virtual System.UInt32 Severity 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 208, 4, 11);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 208, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 263004416, Size = 48)]
    public class PersonalInfoItem :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal PersonalInfoItem(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected PersonalInfoItem(System.UInt32 id) : base(id){}
        public PersonalInfoItem() : base(263004416){}

        /// <summary>
        /// See interface <see cref="PersonalInfoItem"/> for details.
        /// </summary>
        public virtual System.String Name 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="PersonalInfoItem"/> for details.
        /// </summary>
        public virtual System.String Word 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 32, 16, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 32, 16);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Web control list item.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 263004928, Size = 48)]
    public class WebControlListItem :
        NorveVia.Platform.NativeInterop.Structs.EnabledStrItem
    {
        /// <summary>
        /// Time when item was last modified.
        /// </summary>
        public virtual System.DateTime Timestamp 
        { 
            get 
            { 
                System.DateTime r = Module1.vkb(Holder, 40, 8, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vka(value, Holder, 40, 8);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 263009024, Size = 56)]
    public class AppControlAppCategorySettings :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal AppControlAppCategorySettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected AppControlAppCategorySettings(System.UInt32 id) : base(id){}
        public AppControlAppCategorySettings() : base(263009024){}

        /// <summary>
        /// See interface <see cref="AppControlAppCategorySettings"/> for details.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.Structs.AppControlAppCategoryId CategoryId 
        { 
            get 
            { 
                NorveVia.Platform.NativeInterop.Structs.AppControlAppCategoryId r = Module1.vjz(Holder, 16, 32, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                CategoryId.op_Assign(value);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlAppCategorySettings"/> for details.
        /// </summary>
        public virtual System.Boolean Blocked 
        { 
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            get 
            { 
                System.Boolean r = Module1.vmq(Holder, 48, 4, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            set 
            {
                Module1.vmp(value, Holder, 48, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 263009536, Size = 32)]
    public class AppControlCommonSettings :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal AppControlCommonSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected AppControlCommonSettings(System.UInt32 id) : base(id){}
        public AppControlCommonSettings() : base(263009536){}

        /// <summary>
        /// See interface <see cref="AppControlCommonSettings"/> for details.
        /// </summary>
        public virtual System.UInt32 RatingSystem 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlCommonSettings"/> for details.
        /// </summary>
        public virtual System.UInt32 AppLimitOutWarningTimeoutSeconds 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 20, 4, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 20, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="AppControlCommonSettings"/> for details.
        /// </summary>
        public virtual System.UInt32 AppCloseWarningTimeoutSeconds 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 24, 4, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 24, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 263012608, Size = 48)]
    public class IMContactCtx :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal IMContactCtx(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected IMContactCtx(System.UInt32 id) : base(id){}
        public IMContactCtx() : base(263012608){}

        /// <summary>
        /// See interface <see cref="IMContactCtx"/> for details.
        /// </summary>
        public virtual System.String Id 
        { 
            get 
            { 
                System.String r = Module1.vmo(Holder, 16, 16, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmn(value, Holder, 16, 16);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="IMContactCtx"/> for details.
        /// </summary>
        public virtual System.UInt32 Proto 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 32, 4, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 32, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="IMContactCtx"/> for details.
        /// </summary>
        public virtual System.UInt32 AppId 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 36, 4, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 36, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="IMContactCtx"/> for details.
        /// </summary>
        public virtual System.DateTime FirstSeen 
        { 
            get 
            { 
                System.DateTime r = Module1.vkb(Holder, 40, 8, 3);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vka(value, Holder, 40, 8);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Personal information anti-phishing control settings.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 263017728, Size = 40)]
    public class PersonalInfoSettings :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal PersonalInfoSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected PersonalInfoSettings(System.UInt32 id) : base(id){}
        public PersonalInfoSettings() : base(263017728){}

        /// <summary>
        /// True if item is enabled.
        /// </summary>
        public virtual System.Boolean Enabled 
        { 
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            get 
            { 
                System.Boolean r = Module1.vmq(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            set 
            {
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Personal information items.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.PersonalInfoItem> Items 
        { 
            get 
            { 
                NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.PersonalInfoItem> r = Module1.vjy(Holder, 24, 16, 1);
                GC.KeepAlive(this);
                return r; 
            } 
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Keywords block settings.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 263017984, Size = 40)]
    public class KeywordsSettings :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal KeywordsSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected KeywordsSettings(System.UInt32 id) : base(id){}
        public KeywordsSettings() : base(263017984){}

        /// <summary>
        /// True if item is enabled.
        /// </summary>
        public virtual System.Boolean Enabled 
        { 
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            get 
            { 
                System.Boolean r = Module1.vmq(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            set 
            {
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// Keyword items.
        /// </summary>
        public virtual NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.EnabledStrItem> Items 
        { 
            get 
            { 
                NorveVia.Platform.NativeInterop.IExtendedList<NorveVia.Platform.NativeInterop.Structs.EnabledStrItem> r = Module1.vme(Holder, 24, 16, 1);
                GC.KeepAlive(this);
                return r; 
            } 
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Safe Search user settings.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 263019264, Size = 24)]
    public class SafeSearchUserSettings :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal SafeSearchUserSettings(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected SafeSearchUserSettings(System.UInt32 id) : base(id){}
        public SafeSearchUserSettings() : base(263019264){}

        /// <summary>
        /// True if safe search is enabled
        /// </summary>
        public virtual System.Boolean Enabled 
        { 
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            get 
            { 
                System.Boolean r = Module1.vmq(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            set 
            {
                Module1.vmp(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// True if search activity recording is enabled
        /// </summary>
        /// <remarks>
        /// (Used in system where Parent controls this user)
        /// </remarks>
        public virtual System.Boolean EnabledSearchActivity 
        { 
            [return : System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            get 
            { 
                System.Boolean r = Module1.vmq(Holder, 20, 4, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 
            set 
            {
                Module1.vmp(value, Holder, 20, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Structs
{
    using System;
    using System.Runtime.CompilerServices;
    using Errors = NorveVia.Platform.Errors;
    /// <summary>
    /// Day time range settings.
    /// </summary>
    [NorveVia.Platform.NativeInterop.Details.NativeStructInfo(Id = 263019776, Size = 32)]
    public class DayTimeRange2 :
        NorveVia.Platform.NativeInterop.Details.PragueStruct
    {
        internal DayTimeRange2(NorveVia.Platform.NativeInterop.Details.IStructHolder holder) : base(holder){}

        protected DayTimeRange2(System.UInt32 id) : base(id){}
        public DayTimeRange2() : base(263019776){}

        /// <summary>
        /// See interface <see cref="DayTimeRange2"/> for details.
        /// </summary>
        public virtual System.UInt32 Enabled 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 16, 4, 0);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 16, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="DayTimeRange2"/> for details.
        /// </summary>
        public virtual System.UInt32 TimeFrom 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 20, 4, 1);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 20, 4);
                GC.KeepAlive(this);
            }
        }
        
        /// <summary>
        /// See interface <see cref="DayTimeRange2"/> for details.
        /// </summary>
        public virtual System.UInt32 TimeTo 
        { 
            get 
            { 
                System.UInt32 r = Module1.vms(Holder, 24, 4, 2);
                GC.KeepAlive(this);
                return r; 
            } 
            set 
            {
                Module1.vmr(value, Holder, 24, 4);
                GC.KeepAlive(this);
            }
        }
    }
}
