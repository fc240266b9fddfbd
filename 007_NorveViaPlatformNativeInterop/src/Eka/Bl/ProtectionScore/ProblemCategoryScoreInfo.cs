// The protection score service's record of one problem category with the states of its recommended
// features, as the service's provider and events interfaces hand it on (IList<ProblemCategoryScoreInfo>)
// and the Kis protection score manager builds it (new(), ProblemCategory, Features.Add). The code gives
// no native struct id and no layout, so the record carries no NativeStructInfo of its own and the offsets
// are inferred from the callers: ProblemCategory at 0 (four bytes), the feature vector at 8.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore
{
    public partial class ProblemCategoryScoreInfo : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// A new native record, filled through the setters and the feature list.
        /// </summary>
        public ProblemCategoryScoreInfo()
        {
        }

        public ProblemCategory ProblemCategory
        {
            get { ProblemCategory result = m_holder.Read<ProblemCategory>(0, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 0, 4); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The category's features and their states: a list over the native vector in this record.
        /// </summary>
        public unsafe IList<ProductFeatureState> Features
        {
            get
            {
                IList<ProductFeatureState> result = new ProductFeatureStateList(new StructHolderFieldReference(m_holder, (byte*)m_holder.GetValue() + 8));
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
