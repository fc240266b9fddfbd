/*
 * Exposes a native struct as a .NET object with a read-only identifier string taken from the start
 * of the struct and a writable on/off byte at offset 32. Reads and writes go straight to the
 * memory that m_holder.GetValue returns. GC.KeepAlive follows each access so this wrapper stays
 * reachable until the raw pointer is no longer in use. Equals treats two instances as equal when
 * both the identifier text and the flag match.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    using System;
    using System.Runtime.InteropServices;

    using NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo (Id = 0xF3EB4B7Au)]
    public class UiStatisticsFilterItem : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal UiStatisticsFilterItem (IStructHolder holder) : base (holder, 0xF3EB4B7Au)
        {
        }

        internal unsafe UiStatisticsFilterItem (IStructHolder owner, void* pointer) : base (owner, pointer, 0xF3EB4B7Au)
        {
        }

        protected unsafe UiStatisticsFilterItem (IStructHolder owner, void* pointer, uint id) : base (owner, pointer, id)
        {
        }

        protected UiStatisticsFilterItem (IStructHolder holder, uint id) : base (holder, id)
        {
        }

        internal unsafe global::bl.UiStatisticsFilterItem* v ()
        {
            return (global::bl.UiStatisticsFilterItem*)m_holder.GetValue ();
        }

        public unsafe string BusinessIdentifier {
            get {
                // Module1.jar receives the struct's start address, and the returned characters are
                // copied into a new managed string up to the first null character.
                string value = new string ((char*)Module1.jar ((global::eka.types.ce*)m_holder.GetValue ()));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
        }

        public unsafe bool Enabled {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                bool value = *(sbyte*)((byte*)m_holder.GetValue () + 32L) != (sbyte)0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return value;
            }
            // U1 marshals the flag as a single byte across an interop boundary. The setter stores
            // 1 for true and 0 for false, while the getter accepts any nonzero byte as true.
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
            var other = obj as UiStatisticsFilterItem;
            if (other == null) {
                return false;
            }
            bool result = (this.BusinessIdentifier == (string)(other.BusinessIdentifier) && (this.Enabled == (bool)(other.Enabled)));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
