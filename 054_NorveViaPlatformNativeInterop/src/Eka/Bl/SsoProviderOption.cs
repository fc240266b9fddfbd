/*
 * Wraps a native struct held by an IStructHolder and exposes two of its fields as .NET properties
 * by reading raw memory at fixed offsets. The name comes from a character buffer that Module1.jar
 * returns for the start of the struct. The availability flag is a single byte at offset 32. Every
 * accessor reads live memory through m_holder.GetValue, so each value reflects the native struct
 * at the moment of the call, and Equals compares those live values field by field.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Runtime.InteropServices;

    using NorveVia.Platform.NativeInterop.Details;

    /// <summary>
    /// This Id is the same value that both internal constructors pass to the base class.
    /// </summary>
    [NativeStructInfo (Id = 0xA7B1D827u)]
    public class SsoProviderOption : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal SsoProviderOption (IStructHolder holder) : base (holder, 0xA7B1D827u)
        {
        }

        internal unsafe SsoProviderOption (IStructHolder owner, void* pointer) : base (owner, pointer, 0xA7B1D827u)
        {
        }

        protected unsafe SsoProviderOption (IStructHolder owner, void* pointer, uint id) : base (owner, pointer, id)
        {
        }

        protected SsoProviderOption (IStructHolder holder, uint id) : base (holder, id)
        {
        }

        internal unsafe global::bl.SsoProviderOption* v ()
        {
            return (global::bl.SsoProviderOption*)m_holder.GetValue ();
        }

        public unsafe string ProviderName {
            get {
                // The string(char*) constructor copies characters up to the first null character,
                // so the returned name is a managed copy that does not follow later changes to
                // native memory.
                string value = new string ((char*)Module1.jar ((global::eka.types.ce*)m_holder.GetValue ()));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool IsAvailable {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                // Any nonzero byte reads as true. The setter writes exactly 1 or 0 back, so a
                // value written here always reads back unchanged.
                bool value = *(sbyte*)((byte*)m_holder.GetValue () + 32L) != (sbyte)0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            [param: MarshalAs (UnmanagedType.U1)]
            set {
                *(byte*)((byte*)m_holder.GetValue () + 32L) = value ? (byte)1 : (byte)0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public override bool Equals (object obj)
        {
            if (obj == null) {
                return false;
            }
            var other = obj as SsoProviderOption;
            if (other == null) {
                return false;
            }
            bool result = (this.ProviderName == (string)(other.ProviderName) && (this.IsAvailable == (bool)(other.IsAvailable)));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
