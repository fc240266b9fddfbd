/*
 * Wraps a native application record held by an IStructHolder and maps each property to a fixed
 * byte offset in that memory: a string at 0, a string at 32 and a one-byte flag at 64. Every
 * accessor fetches the base address from m_holder.GetValue() on each call, so reads see the native
 * memory as it currently is and the setter changes it in place. Equals compares two wrappers by
 * the values they read back, not by their addresses.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    [NativeStructInfo(Id = 2747117929U)]
    public class ApplicationInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// Passes the same id as the NativeStructInfo attribute. The (owner, pointer) overload
        /// wraps memory at pointer under an existing owner, and the protected pair lets a subclass
        /// pass its own id.
        /// </summary>
        internal ApplicationInfo(IStructHolder holder) : base(holder, 2747117929U)
        {
        }

        internal unsafe ApplicationInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2747117929U)
        {
        }

        protected unsafe ApplicationInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected ApplicationInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's address cast to the native record type; no field is copied.
        /// </summary>
        internal unsafe bl.ApplicationInfo* v()
        {
            return (bl.ApplicationInfo*)this.m_holder.GetValue();
        }

        public unsafe string Path
        {
            get
            {
                // The text from Module1.jao goes to the string constructor, which copies it, so
                // the returned string does not track later changes to the native buffer.
                string result = new string(Module1.jao((eka.types.cg*)this.m_holder.GetValue()));
                // Keeps this wrapper reachable until the native read has finished.
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe string Name
        {
            get
            {
                string result = new string(Module1.jao((eka.types.cg*)((long)this.m_holder.GetValue() + 32L)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe bool IsBackground
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero byte reads as true. The setter stores a one-byte bool, which matches
                // the U1 marshalling.
                bool result = *(byte*)((long)this.m_holder.GetValue() + 64L) != 0;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(bool*)((long)this.m_holder.GetValue() + 64L) = value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            ApplicationInfo applicationInfo = obj as ApplicationInfo;
            if (applicationInfo == null)
            {
                return false;
            }
            bool result;
            // Strings compare ordinally with ==, so wrappers over different memory are equal when
            // all three values match.
            if (this.Path == applicationInfo.Path && this.Name == applicationInfo.Name && this.IsBackground == applicationInfo.IsBackground)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
