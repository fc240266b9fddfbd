// The end-of-licence notification fields that the Equals of EndOfLicenseNotification.cs and
// EndOfLicensePageFeature.cs compare and that the IPM end-of-licence page reads. The layout is
// inferred, as the other inferred records of this assembly are: the page content stays at offset 0
// (PageContent wraps the record's own pointer), the page type and the feature list follow in the
// order Equals reads them. The real offsets are not known.
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Bl
{
    public partial class EndOfLicenseNotification
    {
        public unsafe EndOfLicensePageType PageType
        {
            get { var result = GetNativePointer()->page_type; GC.KeepAlive(this); return result; }
            set { GetNativePointer()->page_type = value; GC.KeepAlive(this); }
        }

        public unsafe IList<EndOfLicensePageFeature> Features
        {
            get
            {
                var result = new EndOfLicensePageFeatureList(new StructHolderFieldReference(m_holder, &GetNativePointer()->features));
                GC.KeepAlive(this);
                return result;
            }
        }
    }

    public partial class EndOfLicensePageFeature
    {
        public unsafe EndOfLicensePageFeatureType Feature
        {
            get { var result = GetNativePointer()->feature; GC.KeepAlive(this); return result; }
            set { GetNativePointer()->feature = value; GC.KeepAlive(this); }
        }
    }
}

namespace bl
{
    public unsafe partial struct EndOfLicenseNotification
    {
        internal global::ipm.Page page_content;
        internal global::NorveVia.Platform.NativeInterop.Eka.Bl.EndOfLicensePageType page_type;
        internal global::eka.types.vector_t features;
    }

    public unsafe partial struct EndOfLicensePageFeature
    {
        internal global::NorveVia.Platform.NativeInterop.Eka.Bl.EndOfLicensePageFeatureType feature;
    }
}
