// The state of one recommended feature in the protection score service's category record
// (ProblemCategoryScoreInfo.Features), made by the Kis protection score manager with new() and its two
// setters. The code gives no native struct id and no layout, so the record carries no NativeStructInfo of
// its own and the offsets are inferred from the callers: Feature at 0, FeatureState at 4 (four bytes each).
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeStructs;

namespace NorveVia.Platform.NativeInterop.Eka.Bl.ProtectionScore
{
    public partial class ProductFeatureState : EkaStruct, IUnknownStruct
    {
        /// <summary>
        /// A new native record, filled through the setters.
        /// </summary>
        public ProductFeatureState()
        {
        }

        public ProductFeature Feature
        {
            get { ProductFeature result = m_holder.Read<ProductFeature>(0, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 0, 4); GC.KeepAlive(this); }
        }

        public FeatureState FeatureState
        {
            get { FeatureState result = m_holder.Read<FeatureState>(4, 4); GC.KeepAlive(this); return result; }
            set { m_holder.Write(value, 4, 4); GC.KeepAlive(this); }
        }
    }

    /// <summary>
    /// The list over the native vector of feature states in a category record, made as the licensing
    /// facade's lists are: items, count and changes go through VectorWrapperBase.
    /// </summary>
    internal sealed class ProductFeatureStateList : VectorWrapperBase<ProductFeatureState>
    {
        public ProductFeatureStateList(IStructHolder holder) : base(holder) { }

        public override void Add(ProductFeatureState item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, ProductFeatureState item)
        {
            if (index < 0 || index > Count)
                throw new ArgumentOutOfRangeException(nameof(index));
            InsertImpl(index, item);
        }
    }
}
