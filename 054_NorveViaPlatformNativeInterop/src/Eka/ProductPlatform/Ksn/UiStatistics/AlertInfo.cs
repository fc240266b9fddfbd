/*
 * Wraps a native alert statistics record held by an IStructHolder, with setters for its text
 * fields as well as its numbers. Name and TaskType live in text slots at 0 and 32; they are read
 * through Module1.jar and written through Module1.WriteNativeText. DetectDanger and ResultAction
 * are four-byte values at 64 and 68. Each accessor takes the base address from m_holder.GetValue()
 * anew, so changes land directly in native memory. Equals compares the four values read back.
 */
using System;
using System.Runtime.InteropServices;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ksn.UiStatistics
{
    [NativeStructInfo(Id = 2909492679U)]
    public partial class AlertInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// This constructor takes no holder. The other constructors pass either the attribute's id
        /// or a subclass's id to the base.
        /// </summary>
        public AlertInfo()
        {
        }

        internal AlertInfo(IStructHolder holder) : base(holder, 2909492679U)
        {
        }

        internal unsafe AlertInfo(IStructHolder owner, void* pointer) : base(owner, pointer, 2909492679U)
        {
        }

        protected unsafe AlertInfo(IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
        {
        }

        protected AlertInfo(IStructHolder holder, uint id) : base(holder, id)
        {
        }

        /// <summary>
        /// Returns the holder's address typed as the native alert record, without copying.
        /// </summary>
        internal unsafe product_platform.ksn.ui_statistics.AlertInfo* v()
        {
            return (product_platform.ksn.ui_statistics.AlertInfo*)this.m_holder.GetValue();
        }

        /// <summary>
        /// It is read through a different string helper than the other classes use,
        /// because this slot has a different native string type.
        /// </summary>
        public unsafe string Name
        {
            get
            {
                string result = new string(Module1.jar((eka.types.ce*)this.m_holder.GetValue()));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                // Writes value into the same slot the getter reads, through the NativeTextBuffer
                // layout.
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)this.m_holder.GetValue()), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe string TaskType
        {
            get
            {
                // TaskType sits 32 bytes after Name. With base address B, the getter reads B+32
                // and the setter writes B+32.
                string result = new string(Module1.jar((eka.types.ce*)((long)this.m_holder.GetValue() + 32L)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)this.m_holder.GetValue() + 32), value);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint DetectDanger
        {
            get
            {
                // The value is stored as int and cast, so the bit pattern survives. Setting
                // 4294967295 stores -1, which reads back as 4294967295.
                int result = *(int*)((long)this.m_holder.GetValue() + 64L);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((long)this.m_holder.GetValue() + 64L) = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }

        public unsafe uint ResultAction
        {
            get
            {
                // ResultAction follows DetectDanger directly at 68, four bytes after it. Widening
                // DetectDanger would overlap this slot.
                int result = *(int*)((long)this.m_holder.GetValue() + 68L);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return (uint)result;
            }
            set
            {
                *(int*)((long)this.m_holder.GetValue() + 68L) = (int)value;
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
            AlertInfo alertInfo = obj as AlertInfo;
            if (alertInfo == null)
            {
                return false;
            }
            bool result;
            // Name and TaskType compare ordinally with ==. All four values must match for a result
            // of true.
            if (this.Name == alertInfo.Name && this.TaskType == alertInfo.TaskType && this.DetectDanger == alertInfo.DetectDanger && this.ResultAction == alertInfo.ResultAction)
            {
                result = true;
            }
            else
            {
                result = false;
            }
            // Keeps both wrappers reachable until the last native read in the comparison has
            // finished.
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return result;
        }
    }
}
