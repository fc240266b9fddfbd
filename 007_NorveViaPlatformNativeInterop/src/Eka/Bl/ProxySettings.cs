// The proxy client service's settings record (struct id 2436285714, as the interop's construct
// factory names it), which the settings manager reads and saves through the service manager. Written
// in the style of its generated neighbours with the one field its callers read, UseProxy; its offset
// (0) is inferred.
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 2436285714u)]
    public partial class ProxySettings : EkaStruct, IUnknownStruct
    {
        internal ProxySettings(IStructHolder holder) : base(holder, 2436285714u) { }

        internal unsafe ProxySettings(IStructHolder owner, void* pointer) : base(owner, pointer, 2436285714u) { }

        protected unsafe ProxySettings(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id) { }

        protected ProxySettings(IStructHolder holder, uint id) : base(holder, id) { }

        /// <summary>
        /// A new native record, as the proxy settings controller starts from.
        /// </summary>
        public ProxySettings()
            : this(NativePragueStruct.Create(2436285714u))
        {
        }

        public unsafe bool UseProxy
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { bool result = *(byte*)GetNativeValue() != 0; GC.KeepAlive(this); return result; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { *(byte*)GetNativeValue() = value ? (byte)1 : (byte)0; GC.KeepAlive(this); }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ProxySettings value = obj as ProxySettings;
            if (value == null)
            {
                return false;
            }
            bool result = UseProxy == value.UseProxy;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }

        public override int GetHashCode() => base.GetHashCode();
    }
}
