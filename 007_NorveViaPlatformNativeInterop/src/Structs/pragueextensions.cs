/*
 * Maps several native structures onto managed classes: port ranges, IP filter rules, IDS settings
 * and statistics, a reboot prompt and unwanted-product scan statistics. The file also adds helpers
 * that pick and store per-user task settings. Each property reads or writes one field of the
 * holder's memory through StructFieldAccessor, given as a byte offset and size; getters also pass
 * the field's index in declaration order. List properties have only a getter, so their contents
 * change through the returned list. The per-user helpers search TaskSettingsPerUser.users by
 * UserId, treat an empty request as the default user, and give users without their own settings a
 * DeepCopyStruct of the default settings.
 */
using System;
using System.Collections.Generic;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.UI.Framework.Eka.NativeServices;


namespace NorveVia.Platform.NativeInterop.Structs
{
	/// <summary>
	/// The public constructor passes the same Id as the attribute; Start is stored in bytes 16–17
	/// and End in bytes 18–19 of the 24-byte block.
	/// </summary>
	[NativeStructInfo( Id = 3165916478u, Size = 24u )]
	public class PortRange2 : Details.PragueStruct
	{
		internal PortRange2( IStructHolder holder ) : base( holder )
		{
		}

		protected PortRange2( uint id ) : base( id )
		{
		}

		public PortRange2() : base( 3165916478u )
		{
		}

		public virtual ushort Start
		{
			get
			{
				ushort value = StructFieldAccessor.GetUInt16( Holder, 16, 2, 0 );
				// Keeps this wrapper reachable until the accessor has returned, so it cannot be
				// collected while its Holder is in use; every property in this file does the same.
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt16( value, Holder, 16, 2 );
				GC.KeepAlive( this );
			}
		}

		public virtual ushort End
		{
			get
			{
				ushort value = StructFieldAccessor.GetUInt16( Holder, 18, 2, 1 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt16( value, Holder, 18, 2 );
				GC.KeepAlive( this );
			}
		}
	}

	/// <summary>
	/// Fields within the 136 bytes: the flag at 16, the protocol byte at 20, an 88-byte address
	/// block at 24, the port list at 112 and the exclude flag at 128.
	/// </summary>
	[NativeStructInfo( Id = 2335685647u, Size = 136u )]
	public class IpFilterRule : Details.PragueStruct
	{
		internal IpFilterRule( IStructHolder holder ) : base( holder )
		{
		}

		protected IpFilterRule( uint id ) : base( id )
		{
		}

		public IpFilterRule() : base( 2335685647u )
		{
		}

		public virtual bool EnableIpProto
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 16, 4, 0 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 16, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual byte IpProto
		{
			get
			{
				byte value = StructFieldAccessor.GetByte( Holder, 20, 1, 1 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetByte( value, Holder, 20, 1 );
				GC.KeepAlive( this );
			}
		}

		public virtual IpMask RemoteAddress
		{
			get
			{
				IpMask value = StructFieldAccessor.GetStruct<IpMask>( Holder, 24, 88, 2 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				// Copies value into the existing embedded IpMask through op_Assign rather than
				// replacing the field, so the getter is called first to obtain the target.
				RemoteAddress.op_Assign( value );
				GC.KeepAlive( this );
			}
		}

		public virtual IExtendedList<PortRange2> LocalPorts
		{
			get
			{
				// No setter: ports are added or removed through the returned list, whose 16-byte
				// slot starts at offset 112.
				IExtendedList<PortRange2> value = StructFieldAccessor.GetStructList<PortRange2>( Holder, 112, 16, 3 );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual bool EnableExclude
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 128, 4, 4 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 128, 4 );
				GC.KeepAlive( this );
			}
		}
	}

	/// <summary>
	/// The fields declared here start at offset 64 and end at 188, with getter indexes 0 to 16 in
	/// declaration order.
	/// </summary>
	[NativeStructInfo( Id = 3998175232u, Size = 192u )]
	public class IDSSettings : TaskSettings
	{
		public virtual bool EnableBan
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 64, 4, 0 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 64, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual uint BanTimeout
		{
			get
			{
				uint value = StructFieldAccessor.GetUInt32( Holder, 68, 4, 1 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt32( value, Holder, 68, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual bool AlertOnDetect
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 72, 4, 2 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 72, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual uint NotifyPeriod
		{
			get
			{
				uint value = StructFieldAccessor.GetUInt32( Holder, 76, 4, 3 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt32( value, Holder, 76, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual IExtendedList<IpMask> ExcludeIPs
		{
			get
			{
				IExtendedList<IpMask> value = StructFieldAccessor.GetStructList<IpMask>( Holder, 80, 16, 4 );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual bool EnableStartOnOsLoad
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 96, 4, 5 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 96, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual bool NotifyExcludes
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 100, 4, 6 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 100, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual bool InformOnlyMode
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 104, 4, 7 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 104, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual IExtendedList<AttackFilter> AttackFilters
		{
			get
			{
				IExtendedList<AttackFilter> value = StructFieldAccessor.GetStructList<AttackFilter>( Holder, 112, 16, 8 );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual bool ForceSilentMode
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 128, 4, 9 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 128, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual bool EnableKernelMode
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 132, 4, 10 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 132, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual bool EnableUserMode
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 136, 4, 11 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 136, 4 );
				GC.KeepAlive( this );
			}
		}

		/// <summary>
		/// Each element is wrapped as the IpFilterRule class above; entries are edited through the
		/// returned list.
		/// </summary>
		public virtual IExtendedList<IpFilterRule> ExcludesWithPorts
		{
			get
			{
				IExtendedList<IpFilterRule> value = StructFieldAccessor.GetStructList<IpFilterRule>( Holder, 144, 16, 12 );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual bool EnableWorkWithoutService
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 160, 4, 13 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 160, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual IExtendedList<string> VerdictMaskExcludes
		{
			get
			{
				// String lists go through GetStringList instead of GetStructList, but still use a
				// 16-byte slot.
				IExtendedList<string> value = StructFieldAccessor.GetStringList( Holder, 168, 16, 14 );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual bool EnableExcludesWithPorts
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 184, 4, 15 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 184, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual bool KeepBanListOnStopOrNotDeny
		{
			get
			{
				bool value = StructFieldAccessor.GetBool( Holder, 188, 4, 16 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetBool( value, Holder, 188, 4 );
				GC.KeepAlive( this );
			}
		}
	}

	/// <summary>
	/// AttackLastTime starts at 40, so bytes 36–39 after AttacksDetected are not mapped by any
	/// property.
	/// </summary>
	[NativeStructInfo( Id = 3998179328u, Size = 64u )]
	public class IDSStatistics : TaskStatistics
	{
		public virtual uint AttacksDetected
		{
			get
			{
				uint value = StructFieldAccessor.GetUInt32( Holder, 32, 4, 0 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt32( value, Holder, 32, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual UInt64 AttackLastTime
		{
			get
			{
				UInt64 value = StructFieldAccessor.GetUInt64( Holder, 40, 8, 1 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt64( value, Holder, 40, 8 );
				GC.KeepAlive( this );
			}
		}

		public virtual IExtendedList<IdsBannedHost> BannedHosts
		{
			get
			{
				IExtendedList<IdsBannedHost> value = StructFieldAccessor.GetStructList<IdsBannedHost>( Holder, 48, 16, 2 );
				GC.KeepAlive( this );
				return value;
			}
		}
	}

	/// <summary>
	/// Adds a single field, Reason, at offset 128 on top of TaskAskAction.
	/// </summary>
	[NativeStructInfo( Id = 4182370115u, Size = 136u )]
	public class AskRebootConfirm : TaskAskAction
	{
		public virtual uint Reason
		{
			get
			{
				uint value = StructFieldAccessor.GetUInt32( Holder, 128, 4, 0 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt32( value, Holder, 128, 4 );
				GC.KeepAlive( this );
			}
		}
	}

	/// <summary>
	/// Property names are lower-case as declared. The layout: the per-user list at 32, counters at
	/// 48 and 52, the string at 56 and scanType at 72.
	/// </summary>
	[NativeStructInfo( Id = 4277813996u, Size = 80u )]
	public class UnwantedProductTaskStatistics : TaskStatistics
	{
		public virtual IExtendedList<PerUserStatistics> statistics
		{
			get
			{
				IExtendedList<PerUserStatistics> value = StructFieldAccessor.GetStructList<PerUserStatistics>( Holder, 32, 16, 0 );
				GC.KeepAlive( this );
				return value;
			}
		}

		public virtual uint current
		{
			get
			{
				uint value = StructFieldAccessor.GetUInt32( Holder, 48, 4, 1 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt32( value, Holder, 48, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual uint total
		{
			get
			{
				uint value = StructFieldAccessor.GetUInt32( Holder, 52, 4, 2 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt32( value, Holder, 52, 4 );
				GC.KeepAlive( this );
			}
		}

		public virtual string startedBySid
		{
			get
			{
				// A string occupies a 16-byte slot, like the lists, and is read and written with
				// GetString and SetString.
				string value = StructFieldAccessor.GetString( Holder, 56, 16, 3 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetString( value, Holder, 56, 16 );
				GC.KeepAlive( this );
			}
		}

		public virtual uint scanType
		{
			get
			{
				uint value = StructFieldAccessor.GetUInt32( Holder, 72, 4, 4 );
				GC.KeepAlive( this );
				return value;
			}
			set
			{
				StructFieldAccessor.SetUInt32( value, Holder, 72, 4 );
				GC.KeepAlive( this );
			}
		}
	}

	/// <summary>
	/// Per-user entries are told apart by UserId: null or empty, exactly .DEFAULT, other ids
	/// starting with a dot, and all remaining ids.
	/// </summary>
	public static class TaskSettingsPerUserExtensions
	{
		/// <summary>
		/// True for null, empty or exactly .DEFAULT; the comparison is ordinal and case-sensitive.
		/// </summary>
		public static bool IsDefaultUser( this TaskSettingsPerUserItem taskSettingsPerUserItem )
		{
			return string.IsNullOrEmpty( taskSettingsPerUserItem.UserId ) || taskSettingsPerUserItem.UserId == ".DEFAULT";
		}

		/// <summary>
		/// True for a non-empty id that starts with a dot but is not .DEFAULT: .X gives true, while
		/// .DEFAULT and abc give false.
		/// </summary>
		public static bool IsTemplate( this TaskSettingsPerUserItem taskSettingsPerUserItem )
		{
			return !string.IsNullOrEmpty( taskSettingsPerUserItem.UserId ) && taskSettingsPerUserItem.UserId.ToCharArray()[0] == '.' && taskSettingsPerUserItem.UserId != ".DEFAULT";
		}

		/// <summary>
		/// An empty id makes the lookup pick the default entry; GetUserSettings throws when no
		/// default is found.
		/// </summary>
		public static Details.PragueStruct GetUserDefaultSettings( this TaskSettingsPerUser taskSettingsPerUser )
		{
			return taskSettingsPerUser.GetUserSettings( string.Empty );
		}

		public static Details.PragueStruct TryGetUserDefaultSettings( this TaskSettingsPerUser taskSettingsPerUser )
		{
			return taskSettingsPerUser.TryGetUserSettings( string.Empty );
		}

		/// <summary>
		/// Uses the SID string of the current Windows identity as the user id.
		/// </summary>
		public static Details.PragueStruct GetCurrentUserSettings( this TaskSettingsPerUser taskSettingsPerUser )
		{
			return taskSettingsPerUser.GetUserSettings( System.Security.Principal.WindowsIdentity.GetCurrent().User.Value );
		}

		public static Details.PragueStruct TryGetCurrentUserSettings( this TaskSettingsPerUser taskSettingsPerUser )
		{
			return taskSettingsPerUser.TryGetUserSettings( System.Security.Principal.WindowsIdentity.GetCurrent().User.Value );
		}

		/// <summary>
		/// Throws when TryGetUserSettings returns null, so callers get either settings or an
		/// exception.
		/// </summary>
		public static Details.PragueStruct GetUserSettings( this TaskSettingsPerUser taskSettingsPerUser, string userId )
		{
			Details.PragueStruct personalSettings = taskSettingsPerUser.TryGetUserSettings( userId );
			if ( personalSettings == null )
			{
				throw new Exception( string.Format( "Cant find users in task per user settings. Requested userId = {0}",
					userId ) );
			}

			return personalSettings;
		}

		/// <summary>
		/// Scans users in order and returns at the first match. Example with users [.DEFAULT→S,
		/// U1→null]: a request for U1 matches U1, and because its settings are null it returns
		/// DeepCopyStruct of S. A request for U2 matches nothing and also returns a copy of S. An
		/// empty request returns S itself. Recursion goes only one level deep, because a call with
		/// an empty id never recurses.
		/// </summary>
		public static Details.PragueStruct TryGetUserSettings( this TaskSettingsPerUser taskSettingsPerUser, string userId )
		{
			bool isDefaultRequested = string.IsNullOrEmpty( userId );

			IExtendedList<Details.PragueStruct> users = taskSettingsPerUser.users;

			for ( int i = 0; i < users.Count; ++i )
			{
				// The cast requires every element to be a TaskSettingsPerUserItem; any other type
				// throws InvalidCastException.
				TaskSettingsPerUserItem user = ( TaskSettingsPerUserItem )users[i];

				// For an empty request, an entry whose UserId is also empty matches here first.
				// Its settings are then returned as they are, even when null.
				if ( user.UserId == userId )
				{
					// A matched user with its own settings gets them directly. A matched user
					// without settings gets a copy of the default, which throws if no default
					// exists.
					return user.settings != null || isDefaultRequested ? user.settings : ( Details.PragueStruct )taskSettingsPerUser.GetUserSettings( string.Empty ).DeepCopyStruct();
				}

				// An empty request is answered by whichever comes first, an empty-id entry or a
				// .DEFAULT entry. A .DEFAULT entry without settings throws instead of continuing
				// the search.
				if ( isDefaultRequested && user.UserId == ".DEFAULT" )
				{
					if ( user.settings == null )
					{
						throw new Exception( string.Format( "Cant get settings for default user. Requested userId = {0}", userId ) );
					}

					return user.settings;
				}
			}

			// Unknown users receive DeepCopyStruct of the default settings rather than the default
			// object, or null if there is no default. An empty list, or an empty request with no
			// match, returns null.
			if ( !isDefaultRequested && users.Count != 0 )
			{
				Details.PragueStruct defaultSettings = taskSettingsPerUser.TryGetUserSettings( string.Empty );
				return defaultSettings != null ? ( Details.PragueStruct )defaultSettings.DeepCopyStruct() : null;
			}

			return null;
		}

		/// <summary>
		/// Matches by exact UserId, so an empty id and .DEFAULT are separate entries. A matched
		/// item gets its settings replaced and is written back into slot i through the IList
		/// indexer. Otherwise a new item is appended at the end.
		/// </summary>
		public static void SetUserSettings( this TaskSettingsPerUser taskSettingsPerUser, string userId, Details.PragueStruct settings )
		{
			IExtendedList<Details.PragueStruct> users = taskSettingsPerUser.users;

			for ( int i = 0; i < users.Count; ++i )
			{
				TaskSettingsPerUserItem user = ( TaskSettingsPerUserItem )users[i];

				if ( user.UserId == userId )
				{
					user.settings = settings;
					( ( IList<Details.PragueStruct> )users )[i] = user;
					return;
				}
			}

			var newUserSettings = new TaskSettingsPerUserItem();
			newUserSettings.UserId = userId;
			newUserSettings.settings = settings;
			users.Add( newUserSettings );
		}
	}
}
