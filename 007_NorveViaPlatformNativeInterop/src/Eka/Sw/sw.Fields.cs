using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;

namespace NorveVia.Platform.NativeInterop.Eka.Sw
{
    // The fields of the heuristic records (sw.cs) that their Equals and the heuristic settings views
    // read. The native layouts give no offsets: the layout is inferred, fields after the Id (offset
    // 0) in the order Equals names them; a native text takes 32 bytes, a list 16.

    public partial class HeuristicInfo
    {
        public string Name
        {
            get { string result = m_holder.GetString(8, 32, 1); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 8, 32); GC.KeepAlive(this); }
        }

        public string Description
        {
            get { string result = m_holder.GetString(40, 32, 2); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 40, 32); GC.KeepAlive(this); }
        }

        public bool Enabled
        {
            get { bool result = m_holder.Read<byte>(72, 1) != 0; GC.KeepAlive(this); return result; }
            set { m_holder.Write((byte)(value ? 1 : 0), 72, 1); GC.KeepAlive(this); }
        }

        public HeuristicSettingsWorkingMode RecommendedMode
        {
            get { HeuristicSettingsWorkingMode result = m_holder.Read<HeuristicSettingsWorkingMode>(76, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 76, 4); GC.KeepAlive(this); }
        }

        public override int GetHashCode() => base.GetHashCode();
    }

    public partial class HeuristicGroupInfo
    {
        public string Name
        {
            get { string result = m_holder.GetString(8, 32, 1); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 8, 32); GC.KeepAlive(this); }
        }

        public string Description
        {
            get { string result = m_holder.GetString(40, 32, 2); GC.KeepAlive(this); return result; }
            set { m_holder.SetString(value, 40, 32); GC.KeepAlive(this); }
        }

        public unsafe IList<HeuristicInfo> Heuristics
        {
            get
            {
                IList<HeuristicInfo> result = new FieldVectorCollection<HeuristicInfo>(new StructHolderFieldReference(m_holder, (byte*)GetNativeValue() + 72));
                GC.KeepAlive(this);
                return result;
            }
        }

        public override int GetHashCode() => base.GetHashCode();
    }
}
