// The other part of KdoFeatureStatus that KdoUpdater.cs names: the feature state its Equals compares.
// KdoUpdater.cs reads IsCertain at offset 4, so the 4-byte state is taken to fill offsets 0-3 (inferred).
using System;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.KdoUpdater
{
    public partial class KdoFeatureStatus
    {
        public unsafe KdoFeatureState State
        {
            get { var result = *(KdoFeatureState*)m_holder.GetValue(); GC.KeepAlive(this); return result; }
            set { *(KdoFeatureState*)m_holder.GetValue() = value; GC.KeepAlive(this); }
        }
    }
}
