#region Using Directives

using NorveVia.Platform.NativeInterop.Details;
using System;
using System.Collections.Generic;

#endregion

namespace NorveVia.Platform.NativeInterop.Eka.Ksn.Stat
{
    // The fields that the callers set and Equals reads. Offsets follow one another in the order
    // that Equals names them, with the sizes the other eka wrappers use: 32 bytes a native text,
    // 16 a vector, 16 a guid, 8 a time stamp (Unix seconds), 4 a number or enum.
    public partial class GuiEvent
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public GuiEvent()
            : this(NativePragueStruct.Create(4284509366))
        {
        }

        public DateTime EventTimestamp
        {
            get => Module1.FromUnixSeconds(Module1.vmm(m_holder, 32, 8, 2));
            set => Module1.vml(Module1.ToUnixSeconds(value), m_holder, 32, 8);
        }
    }

    public partial class PurchaseStatistics
    {
        /// <summary>
        /// A new native record of this struct.
        /// </summary>
        public PurchaseStatistics()
            : this(NativePragueStruct.Create(2684204775))
        {
        }

        public string ScenarioType
        {
            get => ReadText(16);
            set => WriteText(16, value);
        }

        public ActionControlType ActionControlType
        {
            get => (ActionControlType)Module1.vms(m_holder, 48, 4, 3);
            set => Module1.vmr((uint)value, m_holder, 48, 4);
        }

        public unsafe IList<GuiEvent> ScenarioEvents
        {
            get
            {
                void* events = (byte*)GetNativeValue() + 52;
                IList<GuiEvent> result = new GuiEventList(new StructHolderFieldReference(m_holder, events));
                GC.KeepAlive(this);
                return result;
            }
        }

        public string ContentType
        {
            get => ReadText(68);
            set => WriteText(68, value);
        }

        public string ContentId
        {
            get => ReadText(100);
            set => WriteText(100, value);
        }

        public DateTime Timestamp
        {
            get => Module1.FromUnixSeconds(Module1.vmm(m_holder, 136, 8, 7));
            set => Module1.vml(Module1.ToUnixSeconds(value), m_holder, 136, 8);
        }

        public uint ApplicationId
        {
            get => Module1.vms(m_holder, 144, 4, 8);
            set => Module1.vmr(value, m_holder, 144, 4);
        }

        public string Localization
        {
            get => ReadText(148);
            set => WriteText(148, value);
        }

        public unsafe global::System.Guid LicenseId
        {
            get
            {
                global::System.Guid result = Module1.ToManagedGuid((NativeLayouts.guid_t*)((byte*)GetNativeValue() + 180));
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.WriteManagedGuid(value, (NativeLayouts.guid_t*)((byte*)GetNativeValue() + 180));
                GC.KeepAlive(this);
            }
        }

        public uint PpcsId
        {
            get => Module1.vms(m_holder, 196, 4, 11);
            set => Module1.vmr(value, m_holder, 196, 4);
        }

        public UiTheme UiTheme
        {
            get => (UiTheme)Module1.vmk(m_holder, 200, 1, 12);
            set => Module1.vmj((byte)value, m_holder, 200, 1);
        }

        private unsafe string ReadText(int offset)
        {
            string result = new string(Module1.ReadNativeTextChars((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + offset)));
            GC.KeepAlive(this);
            return result;
        }

        private unsafe void WriteText(int offset, string value)
        {
            Module1.WriteNativeText((NativeLayouts.types.NativeTextBuffer*)((byte*)GetNativeValue() + offset), value);
            GC.KeepAlive(this);
        }
    }
}
