using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Ksde
{
    // The split tunneling fields that 055's settings extensions read and write, and the record of one
    // application in them (its id is the one ContructFactory builds it for). The native layouts give no offsets, so the layout is inferred: the bind mode
    // is the first 32-bit field, the two application vectors (16 bytes each, as the neighbours' vectors)
    // follow at 8 and 24; an application's Enable flag is its first byte and its path the 32-byte string
    // at 8.

    public partial class SplitTunnelingSettings
    {
        public TrafficBindMode TrafficBindMode
        {
            get { TrafficBindMode result = (TrafficBindMode)m_holder.GetUInt32(0, 4, 0); GC.KeepAlive(this); return result; }
            set { m_holder.SetUInt32((uint)value, 0, 4); GC.KeepAlive(this); }
        }

        public unsafe IList<ApplicationSettings> InTunnelApplications
        {
            get
            {
                IList<ApplicationSettings> result = new ApplicationSettingsVector(new StructHolderFieldReference(m_holder, (byte*)m_holder.GetValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe IList<ApplicationSettings> OutOfTunnelApplications
        {
            get
            {
                IList<ApplicationSettings> result = new ApplicationSettingsVector(new StructHolderFieldReference(m_holder, (byte*)m_holder.GetValue() + 24));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    /// <summary>
    /// One application in the split tunneling lists: whether the rule is on and the executable's path.
    /// </summary>
    [NativeStructInfo(Id = 223854178U)]
    public class ApplicationSettings : EkaStruct, IUnknownStruct
    {
        public ApplicationSettings()
        {
        }

        internal ApplicationSettings(IStructHolder holder)
            : base(holder, 223854178U)
        {
        }

        internal unsafe ApplicationSettings(IStructHolder owner, void* pointer)
            : base(owner, pointer, 223854178U)
        {
        }

        public bool Enable
        {
            get { bool result = m_holder.GetBool(0, 1, 0); GC.KeepAlive(this); return result; }
            set { m_holder.SetBool(value, 0, 1); GC.KeepAlive(this); }
        }

        public string Path
        {
            get { string result = m_holder.GetString(8, 32, 1); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 8, 32); GC.KeepAlive(this); }
        }
    }

    internal class ApplicationSettingsVector : VectorWrapperBase<ApplicationSettings>
    {
        public ApplicationSettingsVector(IStructHolder holder) : base(holder) { }

        public override void Add(ApplicationSettings item) => InsertImpl(Count, item);

        public override void Insert(int index, ApplicationSettings item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
