/*
 * Holds one snapshot of license and subscription data as settable properties, with defaults set in
 * the constructor and a license number built on each read from LicenseId. Equality is decided by
 * Equals, which compares a fixed set of 37 properties one by one. GetHashCode folds that same set
 * into one number. PreinstalledCodeLicenseState, LicenseAppId, DowngradeRemainingDays,
 * BrinenoUnboundReason, SaasTier, IsTrialOptOut and IsXsp are in neither, so two snapshots that
 * differ only in those compare equal.
 */
using System;
using System.Linq;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.NativeInterop.Eka.Licensing.Facade.Product;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Licensing;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Platform.Services;
using LicenseState = NorveVia.Platform.UI.Shell.Services.LicenseState;


namespace NorveVia.Kis.UI.Services.License
{
	public class InternalLicenseState : IEquatable<InternalLicenseState>
	{
		/// <summary>
		/// Only the listed properties get explicit defaults; the rest keep language defaults: null
		/// strings, DateTime.MinValue dates, zero numbers and null nullable counts.
		/// </summary>
		public InternalLicenseState()
		{
			// The property has the same name as its type, and C# resolves LicenseState.Absent here
			// to the type's member, not to the property.
			LicenseState = LicenseState.Absent;
			PreinstalledCodeLicenseState = LicenseState.Absent;
			// The default product list has exactly one element, so a fresh instance only equals
			// another whose list holds the same single value.
			LicenseProductStates = new[] { ProductState.ProtectionOverInet };
			CurrentSubscriptionKeyOrTicket = new SubscriptionKeyOrTicket();
		}

		public System.DateTime CreationDate { get; set; }
		public System.DateTime ActivationDate { get; set; }
		public System.DateTime ExpirationDate { get; set; }
		public System.DateTime InstallationDate { get; set; }

		public System.DateTime ActivationStoringDate { get; set; }

		/// <summary>
		/// Nothing backs this property: it is rebuilt from LicenseId on each read, and it does not
		/// take part in Equals or GetHashCode by itself.
		/// </summary>
		public string LicenseNumber 
		{
			get
			{
				// Ticket-format ids are shown as the ticket's own license id text; any other
				// format falls through to the three-part key id below.
				if (LicenseId.Format == LicenseFormat.Ticket)
				{
					return LicenseId.TicketId.LicenseId.ToString();				
				}
				var keyId = LicenseId.KeyId;
				// Each part is uppercase hex, zero-padded to 4, 6 and 8 digits; for example
				// CustomerId 0x1A, ApplicationId 0x2B and SerialNumber 0x3C give
				// "001A-00002B-0000003C". Larger values print wider, not truncated.
				return String.Format("{0,4:X4}-{1,6:X6}-{2,8:X8}",  keyId.CustomerId, keyId.ApplicationId, keyId.SerialNumber);
			}
		}
		public uint TierId { get; set; } = 0;
		public LicenseState LicenseState { get; set; }
		public LicenseState PreinstalledCodeLicenseState { get; set; }
		public ProductState[] LicenseProductStates { get; set; }
		public uint? LifespanInDays { get; set; }
		public int DaysTillExpiration { get; set; }

		public int LicUsageDays { get; set; }

		public uint LicensePcCount { get; set; }

		public UpdaterLevel UpdaterLevel { get; set; }

		public ProtectionLevel ProtectionLevel { get; set; }

		public uint RemainingDaysCount { get; set; }

		public LicenseId LicenseId { get; set; }
	
		public KeyType KeyType { get; set; }
	
		public InvalidReason LicenseInvalidReason { get; set; }
	
		public string MaskedPreinstalledActivationCode { get; set; }

		public uint LicenseAppId { get; set; }

		public string ProviderUrl { get; set; } 
		
		public SubscriptionStatus SubscriptionStatus { get; set; }
		
		public string TicketSequenceId { get; set; }
		
		public string TicketId { get; set; }

		public uint KeySerial { get; set; }

		public uint SubscriptionToleranceDays { get; set; }

		public uint GraceRemainingDays { get; set; }

		public uint DowngradeRemainingDays { get; set; }

		public SubscriptionKeyOrTicket CurrentSubscriptionKeyOrTicket { get; set; }

		public string CustomerName { get; set; }

		public string PartnerName { get; set; }

		public string PartnerCountry { get; set; }

		public SubscriptionState SubscriptionState { get; set; }

		public SubscriptionStateReason SubscriptionStateReason { get; set; }

		public LicensingUnboundReason BrinenoUnboundReason { get; set; }

		public SaasTier SaasTier { get; set; }

		public bool IsSoftCancelledSubscription { get; set; } = false;

		public bool IsAccountBased { get; set; } = false;

		public bool IsTrialOptOut { get; set; } = false;

		public bool IsXsp { get; set; } = false;

		public bool IsUnlimitedDevicesCount { get; set; } = false;
		
		public int? MaximumNumberOfDevices { get; set; } = null;

		public uint? CurrentNumberOfDevices { get; set; } = null;

		/// <summary>
		/// Returns false for a null other; otherwise the &amp;&amp; chain stops at the first
		/// property that differs. The product list is compared element by element in order, so {A,
		/// B} and {B, A} differ. CurrentSubscriptionKeyOrTicket is compared by its own Equals.
		/// </summary>
		public bool Equals(InternalLicenseState other)
		{
			// The nullable properties use lifted ==, so two nulls count as equal, while null
			// against 0 does not.
			return other != null &&
			       LicenseState == other.LicenseState &&
			       LicenseProductStates.SequenceEqual(other.LicenseProductStates) &&
			       RemainingDaysCount == other.RemainingDaysCount &&
			       CreationDate == other.CreationDate &&
			       ActivationDate == other.ActivationDate &&
			       InstallationDate == other.InstallationDate &&
			       ActivationStoringDate == other.ActivationStoringDate &&
			       ExpirationDate == other.ExpirationDate &&
			       UpdaterLevel == other.UpdaterLevel &&
			       ProtectionLevel == other.ProtectionLevel &&
			       LifespanInDays == other.LifespanInDays &&
			       LicensePcCount == other.LicensePcCount &&
			       LicenseId == other.LicenseId &&
			       KeyType == other.KeyType &&
			       MaskedPreinstalledActivationCode == other.MaskedPreinstalledActivationCode &&
			       SubscriptionStatus == other.SubscriptionStatus &&
			       ProviderUrl == other.ProviderUrl &&
			       TicketSequenceId == other.TicketSequenceId &&
			       TicketId == other.TicketId &&
			       KeySerial == other.KeySerial &&
			       SubscriptionToleranceDays == other.SubscriptionToleranceDays &&
			       GraceRemainingDays == other.GraceRemainingDays &&
			       LicenseInvalidReason == other.LicenseInvalidReason &&
			       CurrentSubscriptionKeyOrTicket.Equals(other.CurrentSubscriptionKeyOrTicket) &&
			       CustomerName == other.CustomerName &&
			       PartnerName == other.PartnerName &&
			       PartnerCountry == other.PartnerCountry &&
			       SubscriptionState == other.SubscriptionState &&
			       SubscriptionStateReason == other.SubscriptionStateReason &&
			       DaysTillExpiration == other.DaysTillExpiration &&
			       LicUsageDays == other.LicUsageDays &&
			       TierId == other.TierId &&
			       MaximumNumberOfDevices == other.MaximumNumberOfDevices &&
			       CurrentNumberOfDevices == other.CurrentNumberOfDevices &&
			       IsAccountBased == other.IsAccountBased &&
			       IsUnlimitedDevicesCount == other.IsUnlimitedDevicesCount &&
			       IsSoftCancelledSubscription == other.IsSoftCancelledSubscription;
		}

		/// <summary>
		/// Folds the same 37 properties that Equals compares, so a property added to one method
		/// needs adding to the other to keep equal instances hashing alike.
		/// </summary>
		public override int GetHashCode()
		{
			// Unchecked lets the repeated multiply wrap around on overflow instead of throwing
			// when the project builds with overflow checking.
			unchecked
			{
				// Starts from 17 and, at each step, multiplies by 23 before adding the next
				// property's hash, so the same values in a different order give a different
				// result; the first step gives 17 * 23 + h = 391 + h.
				var hashCode = 17;
				hashCode = hashCode * 23 + LicenseState.GetHashCode();
				hashCode = hashCode * 23 + LicenseProductStates.GetHashCode();
				hashCode = hashCode * 23 + RemainingDaysCount.GetHashCode();
				hashCode = hashCode * 23 + CreationDate.GetHashCode();
				hashCode = hashCode * 23 + ActivationDate.GetHashCode();
				hashCode = hashCode * 23 + ActivationStoringDate.GetHashCode();
				hashCode = hashCode * 23 + InstallationDate.GetHashCode();
				hashCode = hashCode * 23 + ExpirationDate.GetHashCode();
				hashCode = hashCode * 23 + UpdaterLevel.GetHashCode();
				hashCode = hashCode * 23 + ProtectionLevel.GetHashCode();
				hashCode = hashCode * 23 + LifespanInDays.GetHashCode();
				hashCode = hashCode * 23 + LicensePcCount.GetHashCode();
				hashCode = hashCode * 23 + LicenseId.GetHashCode();
				hashCode = hashCode * 23 + KeyType.GetHashCode();
				hashCode = hashCode * 23 + MaskedPreinstalledActivationCode.GetHashCode();
				hashCode = hashCode * 23 + SubscriptionStatus.GetHashCode();
				hashCode = hashCode * 23 + ProviderUrl.GetHashCode();
				hashCode = hashCode * 23 + TicketSequenceId.GetHashCode();
				hashCode = hashCode * 23 + TicketId.GetHashCode();
				hashCode = hashCode * 23 + KeySerial.GetHashCode();
				hashCode = hashCode * 23 + IsSoftCancelledSubscription.GetHashCode();
				hashCode = hashCode * 23 + SubscriptionToleranceDays.GetHashCode();
				hashCode = hashCode * 23 + GraceRemainingDays.GetHashCode();
				hashCode = hashCode * 23 + LicenseInvalidReason.GetHashCode();
				hashCode = hashCode * 23 + CurrentSubscriptionKeyOrTicket.GetHashCode();
				hashCode = hashCode * 23 + CustomerName.GetHashCode();
				hashCode = hashCode * 23 + PartnerName.GetHashCode();
				hashCode = hashCode * 23 + PartnerCountry.GetHashCode();
				hashCode = hashCode * 23 + SubscriptionState.GetHashCode();
				hashCode = hashCode * 23 + SubscriptionStateReason.GetHashCode();
				hashCode = hashCode * 23 + DaysTillExpiration.GetHashCode();
				hashCode = hashCode * 23 + LicUsageDays.GetHashCode();
				hashCode = hashCode * 23 + TierId.GetHashCode();
				hashCode = hashCode * 23 + MaximumNumberOfDevices.GetHashCode();
				hashCode = hashCode * 23 + CurrentNumberOfDevices.GetHashCode();
				hashCode = hashCode * 23 + IsAccountBased.GetHashCode();
				hashCode = hashCode * 23 + IsUnlimitedDevicesCount.GetHashCode();
 				// The result is only a bucket hint: equal hashes do not imply equal states, and
 				// callers still need Equals to confirm a match.
 				return hashCode;
			}
		}
	}
}
