// The list views that NotificationScheduleV2.cs builds over the schedule's and the offer's native vectors,
// under the names that file gives them: sq over texts (a StringVectorWrapper), vb..ve over the day, licence
// status, licence type and compatible-OS values, vf over the nested offers. Declared in this namespace because
// the layout namespace holds structs of these names that would otherwise answer for them.
using System;
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    internal class sq : StringVectorWrapper
    {
        public sq(IStructHolder holder) : base(holder)
        {
        }
    }

    internal class vb : VectorWrapperBase<DayOfWeek>
    {
        public vb(IStructHolder holder) : base(holder)
        {
        }

        public override void Add(DayOfWeek item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, DayOfWeek item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            InsertImpl(index, item);
        }
    }

    internal class vc : VectorWrapperBase<LicenseStatus>
    {
        public vc(IStructHolder holder) : base(holder)
        {
        }

        public override void Add(LicenseStatus item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, LicenseStatus item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            InsertImpl(index, item);
        }
    }

    internal class vd : VectorWrapperBase<LicenseType>
    {
        public vd(IStructHolder holder) : base(holder)
        {
        }

        public override void Add(LicenseType item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, LicenseType item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            InsertImpl(index, item);
        }
    }

    internal class ve : VectorWrapperBase<OfferCompatibleOs>
    {
        public ve(IStructHolder holder) : base(holder)
        {
        }

        public override void Add(OfferCompatibleOs item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, OfferCompatibleOs item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            InsertImpl(index, item);
        }
    }

    internal class vf : VectorWrapperBase<MarketplaceProductOffer>
    {
        public vf(IStructHolder holder) : base(holder)
        {
        }

        public override void Add(MarketplaceProductOffer item)
        {
            InsertImpl(Count, item);
        }

        public override void Insert(int index, MarketplaceProductOffer item)
        {
            if (index < 0 || index > Count)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            InsertImpl(index, item);
        }
    }
}
