/*
 * Wraps a native struct with three fields: a 32-bit target number at offset 0, a text field at
 * offset 4 decoded by Module1.jao, and a one-byte flag at offset 36. The number and the flag are
 * writable, and the text is read-only. Equals matches all three values, and
 * SerializableSubMenuContent.Equals calls it for each node's item.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui.Tray
{
    using System;
    using System.Runtime.InteropServices;

    using NorveVia.Platform.NativeInterop.Details;

    [NativeStructInfo (Id = 0xE123C748u)]
    public class SubMenuItem : EkaStruct, NorveVia.UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal SubMenuItem (IStructHolder holder) : base (holder, 0xE123C748u)
        {
        }

        internal unsafe SubMenuItem (IStructHolder owner, void* pointer) : base (owner, pointer, 0xE123C748u)
        {
        }

        protected unsafe SubMenuItem (IStructHolder owner, void* pointer, uint id) : base (owner, pointer, id)
        {
        }

        protected SubMenuItem (IStructHolder holder, uint id) : base (holder, id)
        {
        }

        internal unsafe global::ui.tray.SubMenuItem* v ()
        {
            return (global::ui.tray.SubMenuItem*)m_holder.GetValue ();
        }

        public unsafe uint NavigationTarget {
            get {
                // The int is returned as uint without a range check, so in an unchecked context a
                // negative stored value reads back as a large unsigned number.
                int num = *(int*)m_holder.GetValue ();
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return (uint)(num);
            }
            set {
                *(int*)m_holder.GetValue () = (int)value;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
            }
        }

        public unsafe string LocalizedString {
            get {
                // This text field goes through Module1.jao with eka.types.cg, not the Module1.jar
                // and eka.types.ce pair used for strings elsewhere here. The returned characters
                // are copied into a new string up to the first null character.
                string text = new string ((char*)Module1.jao ((global::eka.types.cg*)((byte*)m_holder.GetValue () + 4L)));
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return text;
            }
        }

        public unsafe bool Enabled {
            [return: MarshalAs (UnmanagedType.U1)]
            get {
                // The flag byte sits 32 bytes after the text field begins. Nonzero reads as true,
                // and the setter writes 1 or 0.
                bool flag = *(sbyte*)((byte*)m_holder.GetValue () + 36L) != (sbyte)0;
                System.GC.KeepAlive(this);
                System.GC.KeepAlive(this);
                return flag;
            }
            [param: MarshalAs (UnmanagedType.U1)]
            set {
                *(byte*)((byte*)m_holder.GetValue () + 36L) = value ? (byte)1 : (byte)0;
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
            var other = obj as SubMenuItem;
            if (other == null) {
                return false;
            }
            // Comparison short-circuits in order, so the text is read only when the targets match.
            // String == compares the characters ordinally.
            bool result = (this.NavigationTarget == (uint)(other.NavigationTarget) && (this.LocalizedString == (string)(other.LocalizedString)) && 
                    (this.Enabled == (bool)(other.Enabled)));
            System.GC.KeepAlive(this);
            System.GC.KeepAlive(obj);
            return result;
        }
    }
}
