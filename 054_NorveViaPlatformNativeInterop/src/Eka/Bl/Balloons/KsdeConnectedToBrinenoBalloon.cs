using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.Balloons
{
    /// <summary>
    /// The product was connected to the portal account: its login (055's balloon and toast read it).
    /// The construct factory wraps it by this id (ContructFactory.cs). Inferred layout (no native
    /// layout is here): the 32-byte text at 0.
    /// </summary>
    [NativeStructInfo(Id = 2362296587u)]
    public class KsdeConnectedToBrinenoBalloon : EkaStruct, IUnknownStruct
    {
        internal KsdeConnectedToBrinenoBalloon(IStructHolder holder)
            : base(holder, 2362296587u)
        {
        }

        internal unsafe KsdeConnectedToBrinenoBalloon(IStructHolder owner, void* pointer)
            : base(owner, pointer, 2362296587u)
        {
        }

        public unsafe String Login
        {
            get
            {
                String result = new String(Module1.jar((eka.types.ce*)m_holder.GetValue()));
                GC.KeepAlive(this);
                return result;
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            var other = obj as KsdeConnectedToBrinenoBalloon;
            bool result = other != null && Login == other.Login;
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
