/*
 * Exposes three native structs as managed objects: a notification schedule, a marketplace product
 * offer base, and an offer that extends the base. Each class reaches its struct through v(), which
 * casts the pointer held by m_holder. Every property reads or writes one field of that struct on
 * each call and keeps no cache. Strings are copied into new managed strings, lists and nested
 * structs come back as wrappers built from m_holder plus the field address, and optional fields
 * become Option values. Each Equals chains to its base class and then compares its own properties
 * in declaration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Eka;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Eka.NativeStructs;
 
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 0x74F8D3AD)]
    public unsafe class NotificationScheduleV2 : NotificationSchedule, IUnknownStruct
    {
        /// <summary>
        /// Reinterprets the memory held by m_holder as the schedule struct. The pointer stays
        /// usable only while this object, and through it the holder, is reachable, which is why
        /// every caller keeps this alive after dereferencing it.
        /// </summary>
        internal ipm.NotificationScheduleV2* v()
        {
            return (ipm.NotificationScheduleV2*)m_holder.GetValue();
        }
        public string TimeFrom
        {
            get
            {
                // Passes the address of field a to Module1.aavj and copies the result into a new
                // managed string, so the returned value does not follow later changes to the
                // native field. GC.KeepAlive afterwards keeps this object reachable until the
                // native read is finished, so the holder cannot be collected while the raw pointer
                // from v() is still in use.
                var __ret = new string(Module1.aavj(&(v()->a)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string TimeTo
        {
            get
            {
                // Reads field b in the same way as TimeFrom.
                var __ret = new string(Module1.aavj(&(v()->b)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public IList<DayOfWeek> DayOfWeekList
        {
            get
            {
                // Builds a new list wrapper on every call from the holder and the address of field
                // c. The list reads from the struct's storage rather than holding a snapshot, and
                // each access returns a distinct wrapper object.
                var __ret = new vb(new StructHolderFieldReference(m_holder, &(v()->c)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public DriveSpaceTrigger DriveSpaceTrigger
        {
            get
            {
                // The nested trigger gets the same holder and a pointer to field d, so it views
                // memory inside this struct instead of a separate copy.
                var __ret = new DriveSpaceTrigger(m_holder, &(v()->d));
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public IList<LicenseStatus> LicenseStatusList
        {
            get
            {
                // Like DayOfWeekList, this returns a fresh wrapper over field e on each access.
                // LicenseTypeList below does the same over field f.
                var __ret = new vc(new StructHolderFieldReference(m_holder, &(v()->e)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public IList<LicenseType> LicenseTypeList
        {
            get
            {
                var __ret = new vd(new StructHolderFieldReference(m_holder, &(v()->f)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        /// <summary>
        /// Returns false for null, and for any object that is neither a NotificationScheduleV2 nor
        /// a subclass of it.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            var other = obj as NotificationScheduleV2;
            if (other == null)
            {
                return false;
            }
            // The base comparison runs first, and because && short-circuits, the properties are
            // read only up to the first difference. Lists must match in length and order, so
            // [Monday, Friday] and [Friday, Monday] are unequal.
            var __ret = (bool)(base.Equals(other) && ((TimeFrom == other.TimeFrom) && ((TimeTo == other.TimeTo) && ((DayOfWeekList.SequenceEqual(other.DayOfWeekList)) && ((DriveSpaceTrigger.Equals(other.DriveSpaceTrigger)) && ((LicenseStatusList.SequenceEqual(other.LicenseStatusList)) && ((LicenseTypeList.SequenceEqual(other.LicenseTypeList)))))))));
            GC.KeepAlive(this);
            // Keeps obj alive as well, because its properties were read through its own native
            // pointer during the comparison.
            GC.KeepAlive(obj);
            return __ret;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    /// <summary>
    /// The base class is CustomizableItem, so base.Equals in this class compares the inherited
    /// properties before the ones declared here.
    /// </summary>
    [NativeStructInfo(Id = 0x93A03515)]
    public unsafe class MarketplaceProductOfferBase : NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.CustomizableItem, IUnknownStruct
    {
        /// <summary>
        /// Casts the holder's memory to the offer base struct. MarketplaceProductOffer hides this
        /// method with its own v(), but the properties declared here still call this one, so for a
        /// derived instance they read the same address through this struct type.
        /// </summary>
        internal ipm.MarketplaceProductOfferBase* v()
        {
            return (ipm.MarketplaceProductOfferBase*)m_holder.GetValue();
        }
        public string OfferId
        {
            get
            {
                // Field a is read through Module1.vau, while the schedule's string fields use
                // Module1.aavj. Every string getter in this class follows the same pattern: copy
                // into a new managed string, then keep this alive.
                var __ret = new string(Module1.vau(&(v()->a)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string ProductId
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->b)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string ProductName
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->c)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string ProductIconUri
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->d)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string ProductDescription
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->e)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string PurchaseUrl
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->f)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string PurchaseButtonTitle
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->g)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string ProductUserManualUrl
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->h)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string ProductDetailsUrl
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->i)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string MarketingImageUri
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->j)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public uint MyKServiceId
        {
            get
            {
                // The native field is an int and is cast to uint with no range check. In the
                // default unchecked context, a stored -1 reads as 4294967295.
                var __ret = (uint)(v()->k);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                // The reverse cast keeps the bit pattern, so 4294967295 is stored as -1 and reads
                // back as 4294967295. No value is rejected.
                v()->k = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public uint Priority
        {
            get
            {
                // Priority uses the same int-to-uint reinterpretation as MyKServiceId, so values
                // above 2147483647 are stored as negative ints.
                var __ret = (uint)(v()->l);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                v()->l = (int)value;
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public string ProductSubtitle
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->m)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string ProductManufacturer
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->n)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public IList<string> ProductCategories
        {
            get
            {
                // ProductCategories, ExtraMarketingImageList and HighResolutionMarketingImageList
                // all use the same wrapper type, each over a different field (o, p and y).
                var __ret = new sq(new StructHolderFieldReference(m_holder, &(v()->o)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public IList<string> ExtraMarketingImageList
        {
            get
            {
                var __ret = new sq(new StructHolderFieldReference(m_holder, &(v()->p)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public IList<OfferCompatibleOs> OsCompatibilityList
        {
            get
            {
                var __ret = new ve(new StructHolderFieldReference(m_holder, &(v()->q)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public Option<MarketplaceProductPopup> ProductPopup
        {
            get
            {
                NorveVia.UI.Framework.Eka.Optional.Option<MarketplaceProductPopup> __ret;
                // When Module1.wam returns true for field r, the property is None. Otherwise the
                // field's address goes through Module1.wan, and the result of passing that to
                // Module1.rud is wrapped in Some. SystemRequirements, Agreements,
                // MessageBoxSettings and NotificationSchedule follow this shape, each with its own
                // pair of calls on its own field.
                if (Module1.wam(&(v()->r)))
                {
                    __ret = Option.None<MarketplaceProductPopup>();
                }
                else
                {
                    __ret = Option.Some(Module1.rud(Module1.wan(&(v()->r))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string DefaultLicenseObject
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->s)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string DefaultLicenseTerm
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->t)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string RegistrationDisclaimer
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->u)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string RegionalRestrictionsDisclaimer
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->v)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public Option<MarketplaceProductSystemRequirements> SystemRequirements
        {
            get
            {
                NorveVia.UI.Framework.Eka.Optional.Option<MarketplaceProductSystemRequirements> __ret;
                // For field w, a true result from Module1.wai gives None, and a false result
                // builds the value from Module1.waj and Module1.ruf.
                if (Module1.wai(&(v()->w)))
                {
                    __ret = Option.None<MarketplaceProductSystemRequirements>();
                }
                else
                {
                    __ret = Option.Some(Module1.ruf(Module1.waj(&(v()->w))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public Option<MarketplaceProductAgreements> Agreements
        {
            get
            {
                NorveVia.UI.Framework.Eka.Optional.Option<MarketplaceProductAgreements> __ret;
                if (Module1.wae(&(v()->x)))
                {
                    __ret = Option.None<MarketplaceProductAgreements>();
                }
                else
                {
                    __ret = Option.Some(Module1.ruh(Module1.waf(&(v()->x))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public IList<string> HighResolutionMarketingImageList
        {
            get
            {
                var __ret = new sq(new StructHolderFieldReference(m_holder, &(v()->y)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public Option<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.MessageBoxSettings> MessageBoxSettings
        {
            get
            {
                NorveVia.UI.Framework.Eka.Optional.Option<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.MessageBoxSettings> __ret;
                if (Module1.waa(&(v()->z)))
                {
                    __ret = Option.None<NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm.MessageBoxSettings>();
                }
                else
                {
                    __ret = Option.Some(Module1.ruj(Module1.wab(&(v()->z))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public Option<NotificationScheduleV2> NotificationSchedule
        {
            get
            {
                NorveVia.UI.Framework.Eka.Optional.Option<NotificationScheduleV2> __ret;
                // The value type here is the NotificationScheduleV2 class declared above, produced
                // through Module1.vzw, vzx and rul on field aa.
                if (Module1.vzw(&(v()->aa)))
                {
                    __ret = Option.None<NotificationScheduleV2>();
                }
                else
                {
                    __ret = Option.Some(Module1.rul(Module1.vzx(&(v()->aa))));
                }
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public bool? IsHidden
        {
            get
            {
                // Unlike IsBundle, this value comes from Module1.rtn on field ab as a nullable
                // bool, so it can be null as well as true or false. In Equals, Nullable.Equals
                // treats two nulls as equal.
                var __ret = Module1.rtn(&(v()->ab));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public bool IsBundle
        {
            get
            {
                // Any nonzero byte counts as true, so a stored 2 reads as true.
                var __ret = (bool)((v()->ac) != 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                // The setter writes only 0 or 1, so a value read back after setting is always
                // exactly what was set.
                v()->ac = (byte)(value ? 1 : 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public string BundlePopupName
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->ad)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string BenefitDescription
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->ae)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public string BenefitIconUri
        {
            get
            {
                var __ret = new string(Module1.vau(&(v()->af)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // The as-cast also accepts a MarketplaceProductOffer, so a derived instance passes
            // this check and only the members declared here and in the base classes are compared.
            var other = obj as MarketplaceProductOfferBase;
            if (other == null)
            {
                return false;
            }
            // The base comparison runs first, and the chain stops at the first mismatch. Strings
            // compare by value with ==, lists use SequenceEqual so order and length matter, and
            // the Option and nullable properties use their own Equals. Reading each property again
            // on the other object copies its strings and builds new wrappers for its lists.
            var __ret = (bool)((base.Equals(other) && ((OfferId == other.OfferId) && ((ProductId == other.ProductId) && ((ProductName == other.ProductName) && ((ProductIconUri == other.ProductIconUri) && ((ProductDescription == other.ProductDescription) && ((PurchaseUrl == other.PurchaseUrl) && ((PurchaseButtonTitle == other.PurchaseButtonTitle) && ((ProductUserManualUrl == other.ProductUserManualUrl) && ((ProductDetailsUrl == other.ProductDetailsUrl) && ((MarketingImageUri == other.MarketingImageUri) && ((MyKServiceId == other.MyKServiceId) && ((Priority == other.Priority) && ((ProductSubtitle == other.ProductSubtitle) && ((ProductManufacturer == other.ProductManufacturer) && ((ProductCategories.SequenceEqual(other.ProductCategories)) && ((ExtraMarketingImageList.SequenceEqual(other.ExtraMarketingImageList)) && ((OsCompatibilityList.SequenceEqual(other.OsCompatibilityList)) && ((ProductPopup.Equals(other.ProductPopup)) && ((DefaultLicenseObject == other.DefaultLicenseObject) && ((DefaultLicenseTerm == other.DefaultLicenseTerm) && ((RegistrationDisclaimer == other.RegistrationDisclaimer) && ((RegionalRestrictionsDisclaimer == other.RegionalRestrictionsDisclaimer) && ((SystemRequirements.Equals(other.SystemRequirements)) && ((Agreements.Equals(other.Agreements)) && ((HighResolutionMarketingImageList.SequenceEqual(other.HighResolutionMarketingImageList)) && ((MessageBoxSettings.Equals(other.MessageBoxSettings)) && ((NotificationSchedule.Equals(other.NotificationSchedule)) && ((IsHidden.Equals(other.IsHidden)) && ((IsBundle == other.IsBundle) && ((BundlePopupName == other.BundlePopupName) && ((BenefitDescription == other.BenefitDescription) && ((BenefitIconUri == other.BenefitIconUri)))))))))))))))))))))))))))))))))));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            return __ret;
        }
    }
}
namespace NorveVia.Platform.NativeInterop.Eka.Ipm
{
    [NativeStructInfo(Id = 0x847351B3)]
    public unsafe class MarketplaceProductOffer : MarketplaceProductOfferBase, IUnknownStruct
    {
        /// <summary>
        /// Hides the base v() with a cast to the derived struct. Only the properties declared in
        /// this class call it, so field names a to e here refer to that struct and not to the base
        /// struct's fields of the same names.
        /// </summary>
        internal new ipm.MarketplaceProductOffer* v()
        {
            return (ipm.MarketplaceProductOffer*)m_holder.GetValue();
        }
        public string PromoContentId
        {
            get
            {
                // PromoContentId is read through Module1.aavj, not the Module1.vau call used by
                // the base class's string properties.
                var __ret = new string(Module1.aavj(&(v()->a)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public IList<MarketplaceProductOffer> NestedOffers
        {
            get
            {
                // Elements are MarketplaceProductOffer values, so Equals compares nested offers
                // pair by pair, in order, with the default equality comparer.
                var __ret = new vf(new StructHolderFieldReference(m_holder, &(v()->b)));
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
        }
        public bool IsNew
        {
            get
            {
                // IsNew, IsRecommended and IsNotificationOverridden treat any nonzero byte in
                // fields c, d and e of the derived struct as true.
                var __ret = (bool)((v()->c) != 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                // Writes 1 for true and 0 for false directly into field c. No other field of the
                // struct changes.
                v()->c = (byte)(value ? 1 : 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public bool IsRecommended
        {
            get
            {
                var __ret = (bool)((v()->d) != 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                v()->d = (byte)(value ? 1 : 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public bool IsNotificationOverridden
        {
            get
            {
                var __ret = (bool)((v()->e) != 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
                return __ret;
            }
            set
            {
                v()->e = (byte)(value ? 1 : 0);
                GC.KeepAlive(this);
                GC.KeepAlive(this);
            }
        }
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Only a MarketplaceProductOffer or a subclass passes this check, so comparing against
            // a plain MarketplaceProductOfferBase returns false here.
            var other = obj as MarketplaceProductOffer;
            if (other == null)
            {
                return false;
            }
            // Calls the base Equals, which already checks every inherited property, and then
            // compares the five members declared in this class. The nested offer lists are
            // compared before the three flags, so a long NestedOffers list is walked even when
            // only IsNew differs.
            var __ret = (bool)((base.Equals(other) && ((PromoContentId == other.PromoContentId) && ((NestedOffers.SequenceEqual(other.NestedOffers)) && ((IsNew == other.IsNew) && ((IsRecommended == other.IsRecommended) && ((IsNotificationOverridden == other.IsNotificationOverridden))))))));
            GC.KeepAlive(this);
            GC.KeepAlive(obj);
            // Both objects stay reachable until every native read in the comparison has finished.
            return __ret;
        }
    }
}
