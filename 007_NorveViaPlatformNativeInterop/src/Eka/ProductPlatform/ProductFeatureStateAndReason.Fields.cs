// The two fields that ProductFeatureStateAndReason's Equals compares and no file declares: the feature state
// (IProductFeatureProvider.GetFeatureState's type) and the names of the reasons that block it (the strings that
// IsFeaturesBlockedByReason takes), read from the layout struct product_platform.ProductFeatureStateAndReason.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.ProductPlatform
{
    public partial class ProductFeatureStateAndReason
    {
        public unsafe FeatureState State
        {
            get { var value = (FeatureState)AsNativePointer()->State; GC.KeepAlive(this); return value; }
        }

        public unsafe IList<string> BlockReasons
        {
            get { var value = new ReferenceCollectionProxy<string, eka.types.fb>(new StructHolderFieldReference(m_holder, &AsNativePointer()->BlockReasons)); GC.KeepAlive(this); return value; }
        }
    }
}
