/*
 * Binds the generic VectorWrapperBase to concrete element types, with one small wrapper class per
 * type, each built from an IStructHolder that is handed unchanged to the base constructor. In
 * every class, Add and Insert both end in the base InsertImpl. Add passes the current Count as the
 * position, and Insert first checks that the index lies between 0 and Count inclusive. Six classes
 * also override IndexOf with a forward linear scan through the base indexer: those over uint,
 * ContentCategory, FormatCategories, EkaStruct, Notification and WifiBand. None of the classes
 * declares a field, so Count, the indexer and the elements all come from the base.
 */
namespace NorveVia.Platform.NativeInterop.Details
{
	// Template instance classes
	internal partial class IWrapperBase_RemoteThreatEvent : VectorWrapperBase< Eka.Product.Kart.ThreatReport.RemoteThreatEvent >
	{
		/// <summary>
		/// Forwards the holder to VectorWrapperBase without storing or inspecting it in this class.
		/// </summary>
		public IWrapperBase_RemoteThreatEvent( IStructHolder holder ) : base( holder ) {}

		/// <summary>
		/// Appends by inserting at position Count, one past the last element. With three elements
		/// at indexes 0 to 2, the item is requested at index 3.
		/// </summary>
		public override void Add( Eka.Product.Kart.ThreatReport.RemoteThreatEvent item )
		{
			// Count is read once and passed as the position. It is the same upper bound that
			// Insert accepts, so Add needs no range check of its own.
			InsertImpl( Count, item );
		}

		/// <summary>
		/// Validates the index itself and only then defers to InsertImpl, which does the placement
		/// for both Insert and Add.
		/// </summary>
		public override void Insert( int index, Eka.Product.Kart.ThreatReport.RemoteThreatEvent item )
		{
			// Valid positions run from 0 to Count inclusive, and the last one means append. With
			// Count = 3, index 2 passes and goes before the current last element, and index 3
			// passes and appends. Index 4 and index -1 both throw.
			if ( index < 0 || index > Count )
			{
				// The exception is created without a parameter name or message, so a caller sees
				// only its type.
				throw new System.ArgumentOutOfRangeException();
			}
			// Reached only for an index that passed the check, so InsertImpl never gets a negative
			// or past-the-end position from this method.
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_SmuAgreementItem : VectorWrapperBase< Eka.Product.Kart.Smu.SmuAgreementItem >
	{
		public IWrapperBase_SmuAgreementItem( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Product.Kart.Smu.SmuAgreementItem item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Product.Kart.Smu.SmuAgreementItem item )
		{
			// A negative index short-circuits the || and throws without reading Count. Only a
			// non-negative index is compared with the current size.
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_NetworkAccessBlockInformation : VectorWrapperBase< Eka.Product.Nsb.NetworkAccessBlockInformation >
	{
		public IWrapperBase_NetworkAccessBlockInformation( IStructHolder holder ) : base( holder ) {}

		/// <summary>
		/// On an empty vector Count is 0, so the first Add requests index 0. Each later Add
		/// requests the position just after the previous element, which keeps items in call order.
		/// </summary>
		public override void Add( Eka.Product.Nsb.NetworkAccessBlockInformation item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Product.Nsb.NetworkAccessBlockInformation item )
		{
			if ( index < 0 || index > Count )
			{
				// The throw happens before any call into the base, so a rejected Insert never
				// reaches InsertImpl.
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_FolderRule : VectorWrapperBase< Eka.KscSettingsCompatibility.Kart.BehaviourDetection.FolderRule >
	{
		public IWrapperBase_FolderRule( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.KscSettingsCompatibility.Kart.BehaviourDetection.FolderRule item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.KscSettingsCompatibility.Kart.BehaviourDetection.FolderRule item )
		{
			// With Count 0 only index 0 passes, so an empty vector can be inserted into only at
			// the front, which is also the append position.
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_TrustedApp : VectorWrapperBase< Eka.KscSettingsCompatibility.Kart.TrustedZone.TrustedApp >
	{
		public IWrapperBase_TrustedApp( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.KscSettingsCompatibility.Kart.TrustedZone.TrustedApp item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.KscSettingsCompatibility.Kart.TrustedZone.TrustedApp item )
		{
			// There is no clamping: an index of 1000 on a ten-element vector throws instead of
			// being moved to the end.
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_EventNotifications : VectorWrapperBase< Eka.KscSettingsCompatibility.Kart.Notifications.EventNotifications >
	{
		public IWrapperBase_EventNotifications( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.KscSettingsCompatibility.Kart.Notifications.EventNotifications item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.KscSettingsCompatibility.Kart.Notifications.EventNotifications item )
		{
			// Only the index is checked. The item goes to InsertImpl exactly as passed, with no
			// test of its contents here.
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_ExtStat : VectorWrapperBase< Eka.KscSettingsCompatibility.Kart.Statistics.ExtStat >
	{
		public IWrapperBase_ExtStat( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.KscSettingsCompatibility.Kart.Statistics.ExtStat item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.KscSettingsCompatibility.Kart.Statistics.ExtStat item )
		{
			// Insert(Count, x) takes the same path as Add(x), since both end in InsertImpl(Count,
			// x). The only difference is that Insert runs this check first.
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_DirStat : VectorWrapperBase< Eka.KscSettingsCompatibility.Kart.Statistics.DirStat >
	{
		public IWrapperBase_DirStat( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.KscSettingsCompatibility.Kart.Statistics.DirStat item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.KscSettingsCompatibility.Kart.Statistics.DirStat item )
		{
			// With a non-negative Count, index 0 always passes and requests the front position,
			// ahead of every existing element.
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_StatisticsMalware : VectorWrapperBase< Eka.KscSettingsCompatibility.Kart.Statistics.Malware >
	{
		public IWrapperBase_StatisticsMalware( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.KscSettingsCompatibility.Kart.Statistics.Malware item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.KscSettingsCompatibility.Kart.Statistics.Malware item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_ComponentNotificationSettings : VectorWrapperBase< Eka.Product.Subsystem.Reporting.ComponentNotificationSettings >
	{
		public IWrapperBase_ComponentNotificationSettings( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Product.Subsystem.Reporting.ComponentNotificationSettings item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Product.Subsystem.Reporting.ComponentNotificationSettings item )
		{
			// An index equal to Count passes because index > Count is false for it. Only strictly
			// greater values are rejected.
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_uint32_t : VectorWrapperBase< uint >
	{
		public IWrapperBase_uint32_t( IStructHolder holder ) : base( holder ) {}

		public override void Add( uint item )
		{
			InsertImpl( Count, item );
		}

		/// <summary>
		/// Looks the item up with a forward linear scan, so cost grows with Count, and the first
		/// match wins when a value occurs more than once. For stored values 5, 7, 5, a search for 5
		/// returns 0.
		/// </summary>
		public override int IndexOf( uint item )
		{
			// Count is read once into count before the loop, so the bound is not re-read on each
			// pass. Every this[i] goes through the base indexer.
			for ( int i = 0, count = Count; i < count; ++i )
			{
				// uint values compare by value, so any element holding the same number matches.
				if ( this[i] == item )
				{
					return i;
				}
			}
		    // GC.KeepAlive keeps this wrapper reachable at least until this point in the method.
		    // It is reached only after the loop finishes without a match, because a match returns
		    // earlier.
		    System.GC.KeepAlive( this );
			// -1 means no element matched. An empty vector also gets -1, because the loop body
			// never runs.
			return -1;
		}

		public override void Insert( int index, uint item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_AppliedRule : VectorWrapperBase< Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.AppliedRule >
	{
		public IWrapperBase_AppliedRule( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.AppliedRule item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.TrafficProcessing.ProductFeatures.Wc.TestAccess.AppliedRule item )
		{
			if ( index < 0 || index > Count )
			{
				// ArgumentOutOfRangeException is the only exception this method raises itself.
				// Anything else would come from Count or InsertImpl.
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_AppCategory : VectorWrapperBase< Eka.Product.AppCategory >
	{
		public IWrapperBase_AppCategory( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Product.AppCategory item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Product.AppCategory item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_AppCategoryTreeItem : VectorWrapperBase< Eka.Product.AppCategoryTreeItem >
	{
		public IWrapperBase_AppCategoryTreeItem( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Product.AppCategoryTreeItem item )
		{
			// Add has no failure path of its own, so the outcome depends entirely on what
			// InsertImpl does with the position Count.
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Product.AppCategoryTreeItem item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_IpAddress : VectorWrapperBase< Eka.Product.Subsystem.Reporting.IpAddress >
	{
		public IWrapperBase_IpAddress( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Product.Subsystem.Reporting.IpAddress item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Product.Subsystem.Reporting.IpAddress item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_AddressInfo : VectorWrapperBase< Eka.Product.Subsystem.Reporting.AddressInfo >
	{
		public IWrapperBase_AddressInfo( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Product.Subsystem.Reporting.AddressInfo item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Product.Subsystem.Reporting.AddressInfo item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_ContentCategory : VectorWrapperBase< Eka.Cf.Engines.ContentCategory >
	{
		public IWrapperBase_ContentCategory( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Cf.Engines.ContentCategory item )
		{
			InsertImpl( Count, item );
		}

		public override int IndexOf( Eka.Cf.Engines.ContentCategory item )
		{
			// Scanning from 0 and returning at the first hit means a match at index 0 costs a
			// single indexer read.
			for ( int i = 0, count = Count; i < count; ++i )
			{
				// A match is decided by ContentCategory's == operator, so the meaning of equal
				// here follows that type's definition of ==.
				if ( this[i] == item )
				{
					return i;
				}
			}
		    System.GC.KeepAlive( this );
			return -1;
		}

		public override void Insert( int index, Eka.Cf.Engines.ContentCategory item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_FormatCategories : VectorWrapperBase< Eka.WebControl.Manageability.FormatCategories >
	{
		public IWrapperBase_FormatCategories( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.WebControl.Manageability.FormatCategories item )
		{
			InsertImpl( Count, item );
		}

		public override int IndexOf( Eka.WebControl.Manageability.FormatCategories item )
		{
			for ( int i = 0, count = Count; i < count; ++i )
			{
				// For a two-element vector whose second entry equals item, the loop reads the
				// indexer twice and returns 1.
				if ( this[i] == item )
				{
					return i;
				}
			}
		    System.GC.KeepAlive( this );
			return -1;
		}

		public override void Insert( int index, Eka.WebControl.Manageability.FormatCategories item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_ReportingMalware : VectorWrapperBase< Eka.Product.Subsystem.Reporting.Malware >
	{
		public IWrapperBase_ReportingMalware( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Product.Subsystem.Reporting.Malware item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Product.Subsystem.Reporting.Malware item )
		{
			// Count is accepted although no element exists there, because inserting at Count means
			// adding at the end.
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_LegacyTaskManagerSettings : VectorWrapperBase< Eka.ProductPlatform.AggregatedSettings.LegacyTaskManagerSettings >
	{
		public IWrapperBase_LegacyTaskManagerSettings( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.ProductPlatform.AggregatedSettings.LegacyTaskManagerSettings item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.ProductPlatform.AggregatedSettings.LegacyTaskManagerSettings item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_TaskManagerSettingsRequest : VectorWrapperBase< Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest >
	{
		public IWrapperBase_TaskManagerSettingsRequest( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.ProductPlatform.AggregatedSettings.TaskManagerSettingsRequest item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_ServiceSettings : VectorWrapperBase< Eka.ProductPlatform.AggregatedSettings.ServiceSettings >
	{
		public IWrapperBase_ServiceSettings( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.ProductPlatform.AggregatedSettings.ServiceSettings item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.ProductPlatform.AggregatedSettings.ServiceSettings item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_EkaStruct : VectorWrapperBase< EkaStruct >
	{
		public IWrapperBase_EkaStruct( IStructHolder holder ) : base( holder ) {}

		public override void Add( EkaStruct item )
		{
			InsertImpl( Count, item );
		}

		/// <summary>
		/// Unlike the other scans in this file, this one compares with the static object.Equals
		/// instead of ==.
		/// </summary>
		public override int IndexOf( EkaStruct item )
		{
			for ( int i = 0, count = Count; i < count; ++i )
			{
				// object.Equals(a, b) returns true for the same reference or two nulls, and false
				// when exactly one side is null. Otherwise it calls a.Equals(b), so a null on
				// either side does not throw.
				if ( object.Equals( this[i], item ) )
				{
					return i;
				}
			}
		    System.GC.KeepAlive( this );
			return -1;
		}

		public override void Insert( int index, EkaStruct item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_Certificate : VectorWrapperBase< Eka.Ksvla.Viis.Certificate >
	{
		public IWrapperBase_Certificate( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Ksvla.Viis.Certificate item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Ksvla.Viis.Certificate item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_LicensedObject : VectorWrapperBase< Eka.Licensing.Facade.Product.LicensedObject >
	{
		public IWrapperBase_LicensedObject( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Licensing.Facade.Product.LicensedObject item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Licensing.Facade.Product.LicensedObject item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_ComponentFunctionality : VectorWrapperBase< Eka.Licensing.Facade.Product.ComponentFunctionality >
	{
		public IWrapperBase_ComponentFunctionality( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Licensing.Facade.Product.ComponentFunctionality item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Licensing.Facade.Product.ComponentFunctionality item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_Notification : VectorWrapperBase< Eka.Licensing.Facade.Product.Notification >
	{
		public IWrapperBase_Notification( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Licensing.Facade.Product.Notification item )
		{
			InsertImpl( Count, item );
		}

		/// <summary>
		/// Notification entries use the same first-match scan, and the loop ends at the first i
		/// where this[i] == item holds.
		/// </summary>
		public override int IndexOf( Eka.Licensing.Facade.Product.Notification item )
		{
			for ( int i = 0, count = Count; i < count; ++i )
			{
				if ( this[i] == item )
				{
					return i;
				}
			}
		    System.GC.KeepAlive( this );
			return -1;
		}

		public override void Insert( int index, Eka.Licensing.Facade.Product.Notification item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_LicenseSpecialModePeriod : VectorWrapperBase< Eka.Licensing.Facade.Product.LicenseSpecialModePeriod >
	{
		public IWrapperBase_LicenseSpecialModePeriod( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Licensing.Facade.Product.LicenseSpecialModePeriod item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Licensing.Facade.Product.LicenseSpecialModePeriod item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_ExtraData : VectorWrapperBase< Eka.Licensing.Facade.Product.ExtraData >
	{
		public IWrapperBase_ExtraData( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Licensing.Facade.Product.ExtraData item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Licensing.Facade.Product.ExtraData item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_DaysTillSpecialModeExpiration : VectorWrapperBase< Eka.Licensing.Facade.Product.DaysTillSpecialModeExpiration >
	{
		public IWrapperBase_DaysTillSpecialModeExpiration( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Licensing.Facade.Product.DaysTillSpecialModeExpiration item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Licensing.Facade.Product.DaysTillSpecialModeExpiration item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_ResolverSubstitution : VectorWrapperBase< Eka.BlMock.ResolverSubstitution >
	{
		public IWrapperBase_ResolverSubstitution( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.BlMock.ResolverSubstitution item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.BlMock.ResolverSubstitution item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_ExcludedFeature : VectorWrapperBase< Eka.Bl.ExcludedFeature >
	{
		public IWrapperBase_ExcludedFeature( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Bl.ExcludedFeature item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Bl.ExcludedFeature item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_AggregatedActivityEvent : VectorWrapperBase< Eka.Bl.Reporting.AggregatedActivityEvent >
	{
		public IWrapperBase_AggregatedActivityEvent( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Bl.Reporting.AggregatedActivityEvent item )
		{
			InsertImpl( Count, item );
		}

		public override void Insert( int index, Eka.Bl.Reporting.AggregatedActivityEvent item )
		{
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}

	internal partial class IWrapperBase_WifiBand : VectorWrapperBase< Eka.Ui.WifiBand >
	{
		public IWrapperBase_WifiBand( IStructHolder holder ) : base( holder ) {}

		public override void Add( Eka.Ui.WifiBand item )
		{
			InsertImpl( Count, item );
		}

		/// <summary>
		/// If the stored bands are A, B, A, searching for A returns 0. Searching for a band that is
		/// not present reads all three entries and returns -1.
		/// </summary>
		public override int IndexOf( Eka.Ui.WifiBand item )
		{
			for ( int i = 0, count = Count; i < count; ++i )
			{
				if ( this[i] == item )
				{
					return i;
				}
			}
		    System.GC.KeepAlive( this );
			return -1;
		}

		public override void Insert( int index, Eka.Ui.WifiBand item )
		{
			// This Insert accepts 0 to Count like every Insert in this file. On a two-band vector,
			// index 2 appends and index 3 throws.
			if ( index < 0 || index > Count )
			{
				throw new System.ArgumentOutOfRangeException();
			}
			InsertImpl( index, item );
		}
	}
}
