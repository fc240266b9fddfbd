/*
 * Wraps a native user-agent record made of three text fields at offsets 0, 32 and 64. Each field
 * is read with ei_to_cs and written with Module1.WriteNativeText. The public constructor makes a
 * fresh record to assign to ClientSettings.UserAgent. The owner/pointer constructor is how
 * ClientSettings exposes the record embedded in its own memory at offset 60. Equals compares the
 * three strings in order and stops at the first difference.
 */
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;
using System;
using System.Runtime.InteropServices;

namespace NorveVia.Platform.NativeInterop.Eka.Ksvla.Viis
{
    [NativeStructInfo(Id = 0xBEF877DF)]
    public class UserAgentInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// A new native record, set as a ClientSettings' user agent.
        /// </summary>
        public UserAgentInfo() : this(global::NorveVia.Platform.NativeInterop.Details.NativePragueStruct.Create(0xBEF877DF))
        { }

        /// <summary>
        /// The internal constructors pin Id 0xBEF877DF, and the protected ones accept an id from a
        /// derived type.
        /// </summary>
        internal UserAgentInfo(IStructHolder holder) : this(holder, 0xBEF877DF)
        { }

        internal unsafe UserAgentInfo(IStructHolder owner, void* pointer) : this(owner, pointer, 0xBEF877DF)
        { }

        protected unsafe UserAgentInfo(IStructHolder owner, void* pointer, UInt32 id) : base(owner, pointer, id)
        { }

        protected UserAgentInfo(IStructHolder holder, UInt32 id) : base(holder, id)
        { }

        internal unsafe ksvla.viis.UserAgentInfo* v()
        {
            return (ksvla.viis.UserAgentInfo*)m_holder.GetValue();
        }

        public unsafe string ProductName
        {
            get
            {
                // ProductName is the slot at offset 0, and the slots are spaced 32 bytes apart.
                // Getter and setter must use the same offset, or they touch a neighbouring field.
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue()).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)(((IntPtr)m_holder.GetValue()).ToPointer()), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string ComponentName
        {
            get
            {
                // ComponentName uses the second 32-byte slot.
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 32).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)(((IntPtr)m_holder.GetValue() + 32).ToPointer()), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string BuildVersion
        {
            get
            {
                // BuildVersion uses the third slot, at offset 64.
                string ret_val = marshaler.ei_to_cs((eka.types.ei*)(((IntPtr)m_holder.GetValue() + 64).ToPointer()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return ret_val;
            }
            set
            {
                global::Module1.WriteNativeText((global::NativeLayouts.types.NativeTextBuffer*)(((IntPtr)m_holder.GetValue() + 64).ToPointer()), value);
                GC.KeepAlive(this);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            UserAgentInfo other = obj as UserAgentInfo;
            if(other == null)
            {
                return false;
            }

            bool bRet = false;

            var otherProductName = other.ProductName;
            // String == compares ordinally by value: null equals null but not an empty string.
            if (ProductName == otherProductName)
            {
                var otherComponentName = other.ComponentName;
                if (ComponentName == otherComponentName)
                {
                    var otherBuildVersion = other.BuildVersion;
                    if (BuildVersion == otherBuildVersion)
                    {
                        bRet = true;
                    }
                }
            }
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return bRet;
        }
    }
}
