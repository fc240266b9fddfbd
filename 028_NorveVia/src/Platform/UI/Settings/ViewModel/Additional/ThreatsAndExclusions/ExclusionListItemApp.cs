/*
 * Holds the editable state of one application exclusion entry and converts it to
 * TrustedApplicationSettings. An entry can be built from a stored TrustedApplication, from a path
 * alone, or empty; every constructor chains down to the three-argument one. The aggregate
 * IgnoreApplicationActivity switch pushes its value into the behavior and monitoring switches, and
 * those switches call UpdateIgnoreApplicationActivity to bring the aggregate back in step. IP
 * addresses and ports live as editable text in SpecifiedIpAddresses and SpecifiedPorts; the list
 * properties parse and format that text. IsValid blocks saving while a hash started by
 * CalculateFileHashAsync is still running, and icons and Id are resolved lazily from FilePath.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Media;
using NorveVia.Kis.UI.Services.Settings.TrustedApplications;
using NorveVia.Kis.UI.Settings.ViewModel;
using NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.ExclusionsSettings;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.Platform.UI.Shell.Services.Extensions;
using NorveVia.UI.Common.Threading;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Cryptography;
using NorveVia.UI.Core.Drawing;
using NorveVia.UI.Framework.Extensions.Collections;
using NorveVia.UI.Framework.Extensions.Strings;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Threading.Executing;

namespace NorveVia.Platform.UI.Settings.ViewModel.Additional.ThreatsAndExclusions
{
	public sealed class ExclusionListItemApp : SwitchableAndCheckableListItemBase
	{
		private bool _skipOpenedFiles;

		private bool _ignoreApplicationActivity;

		private bool _excludeBehavior;

		private bool _excludeAllTelemetry;

		private bool _ignoreParentApplicationRestrictions;

		private bool _ignoreChildApplicationActivity;

		private bool _ignoreChildBehaviorRecursive;

		private bool _allowInteractWithProductUi;

		private bool _excludeAmsiScan;

		private bool _excludeConsoleInputMonitoring;

		private bool _excludeFileIntegrityMonitoring;

		private bool _excludeRegistryIntegrityMonitoring;

		private bool _skipNetworkTrafficScan;

		private TrafficType _trafficType;

		private bool _onlyForSpecifiedIp;

		private bool _onlyForSpecifiedPort;

		private string _specifiedIpAddresses;

		private string _specifiedPorts;

		private string _appName;

		private string _manufactor;

		private string _commentString;

		private string _fileHash;

		/// <summary>
		/// Null until CalculateFileHashAsync runs; IsCalculatingFileHash reports true only while
		/// this task is unfinished.
		/// </summary>
		private Task _calculateFileHashTask;

		/// <summary>
		/// Assigned by InitializeFileIcons from the core constructor; the icon getters still check
		/// for null and fall back to the default icons.
		/// </summary>
		private AsyncLazy<ImageSource> _fileIcon;

		private AsyncLazy<ImageSource> _fileIconLarge;

		public bool IsEditable { get; set; } = true;


		public bool UseProcessFilePath { get; set; } = true;

		private string _filePath = string.Empty;
		/// <summary>
		/// The field initializer is always replaced, because every public constructor chains to the
		/// core constructor, which installs the path lookup.
		/// </summary>
		private readonly Lazy<ulong> _idLazy = new Lazy<ulong>();

		/// <summary>
		/// The guard runs inside the chained call because ApplicationPath is read before this body
		/// starts.
		/// </summary>
		public ExclusionListItemApp(TrustedApplication application, AsyncLazyFactory asyncLazyFactory, IApplicationInfoProvider applicationInfoProvider, ProductType productType)
			: this(Guard.EnsureArgumentIsNotNull(application, "application").ApplicationPath, asyncLazyFactory, applicationInfoProvider, productType)
		{
			SkipOpenedFiles = application.SkipOpenedFiles;
			// The aggregate is set first because its setter writes its own value into the
			// individual flags; the assignments below then restore each stored flag. With
			// telemetry shown, the aggregate is true only if all five flags are stored true, e.g.
			// ExcludeBehavior true but ExcludeAllTelemetry false gives false.
			if (IsTelemetryHidden)
			{
				IgnoreApplicationActivity = application.ExcludeBehavior;
			}
			else
			{
				IgnoreApplicationActivity = (application.ExcludeBehavior && application.ExcludeAllTelemetry && application.ExcludeConsoleInputMonitoring && application.ExcludeFileIntegrityMonitoring && application.ExcludeRegistryIntegrityMonitoring);
			}
			ExcludeBehavior = application.ExcludeBehavior;
			ExcludeAllTelemetry = application.ExcludeAllTelemetry;
			// Must follow ExcludeAllTelemetry, whose change callback copies its value into the
			// console flag; assigning it afterwards keeps the stored value.
			ExcludeConsoleInputMonitoring = application.ExcludeConsoleInputMonitoring;
			ExcludeFileIntegrityMonitoring = application.ExcludeFileIntegrityMonitoring;
			ExcludeRegistryIntegrityMonitoring = application.ExcludeRegistryIntegrityMonitoring;
			IgnoreParentApplicationRestrictions = application.IgnoreParentApplicationRestrictions;
			IgnoreChildApplicationActivity = application.IgnoreChildApplicationActivity;
			// Must follow IgnoreChildApplicationActivity, because clearing that flag also clears
			// this one.
			IgnoreChildBehaviorRecursive = application.IgnoreChildBehaviorRecursive;
			AllowInteractWithProductUi = application.AllowInteractWithProductUi;
			SkipNetworkTrafficScan = application.SkipNetworkTrafficScan;
			ExcludeAmsiScan = application.ExcludeAmsiScan;
			OnlyForSpecifiedIp = application.OnlyForSpecifiedIp;
			// Formatted into SpecifiedIpAddresses text. The getter returns the addresses again
			// only when SkipNetworkTrafficScan and OnlyForSpecifiedIp are both on.
			IpAddresses = application.IpAddresses.ToList();
			OnlyForSpecifiedPort = application.OnlyForSpecifiedPort;
			Ports = application.Ports.ToList();
			Enabled = application.Enabled;
			CommentString = application.CommentString;
			SkipNetworkTrafficScan = application.SkipNetworkTrafficScan;
			// Reversed in ConvertItemToSettingsItem, where only Encrypted maps back to
			// EncryptedTrafficOnly true.
			TrafficType = (application.EncryptedTrafficOnly ? TrafficType.Encrypted : TrafficType.All);
			UseProcessFilePath = application.UseProcessFilePath;
			UseProcessFileHash = application.UseProcessFileHash;
			FileHash = application.ImageHash;
		}

		public ExclusionListItemApp(string applicationPath, AsyncLazyFactory asyncLazyFactory, IApplicationInfoProvider applicationInfoProvider, ProductType productType)
			: this(asyncLazyFactory, applicationInfoProvider, productType)
		{
			// Goes through the setter, so environment variables in the path are expanded before Id
			// or icons read it.
			FilePath = applicationPath;
		}

		public ExclusionListItemApp(AsyncLazyFactory asyncLazyFactory, IApplicationInfoProvider applicationInfoProvider, ProductType productType)
		{
			Guard.ArgumentIsNotNull(asyncLazyFactory, "asyncLazyFactory");
			Guard.ArgumentIsNotNull(applicationInfoProvider, "applicationInfoProvider");
			IpAddresses = new List<IpAddress>();
			Ports = new List<uint>();
			Enabled = true;
			// Runs on the first read of Id and uses FilePath as it is at that moment. Any result
			// other than sOk yields Id 0.
			_idLazy = new Lazy<ulong>(() =>
			{
				NorveVia.Platform.NativeInterop.Eka.AppCtrl.Facade.Product.Ui.ApplicationInfo appInfo;
				Tracer.TraceInformation($"Trying to get ApplicationId by path: [{FilePath}]");
				return (ulong)((applicationInfoProvider.GetApplicationInfoByPath(FilePath, out appInfo) == NorveVia.Platform.NativeInterop.Eka.ResultCode.sOk) ? ((long)appInfo.Id) : 0L);
			});
			// Only sets up lazy loaders; no icon is fetched until FileIcon or FileIconLarge is
			// read.
			InitializeFileIcons(asyncLazyFactory);
			// Fixed for the item's lifetime; it decides whether the aggregate switch covers only
			// behavior or all five flags.
			IsTelemetryHidden = !productType.IsKes();
		}

		/// <summary>
		/// Computed once; changing FilePath later does not update it.
		/// </summary>
		public ulong Id
		{
			get
			{
				return _idLazy.Value;
			}
		}

		public string FilePath
		{
			get
			{
				return _filePath;
			}
			set
			{
				// Null or empty values are stored unchanged; anything else is expanded. The extra
				// notifications keep bindings to the grid text and MayUseProcessFilePath current.
				_filePath = (string.IsNullOrEmpty(value) ? value : value.ExpandEnvironmentVariables());
				RaisePropertyChanged("FilePath", "FilePathForGrid", "MayUseProcessFilePath");
			}
		}

		/// <summary>
		/// False for a whitespace-only path, not just an empty one.
		/// </summary>
		public bool MayUseProcessFilePath
		{
			get
			{
				return FilePath.IsNotNullOrWhiteSpace();
			}
		}

		public string Name
		{
			get
			{
				return _appName;
			}
			set
			{
				SetProperty(ref _appName, value, "Name");
			}
		}

		public string Manufactor
		{
			get
			{
				return _manufactor;
			}
			set
			{
				SetProperty(ref _manufactor, value, "Manufactor");
			}
		}

		public string CommentString
		{
			get
			{
				return _commentString;
			}
			set
			{
				SetProperty(ref _commentString, value, "CommentString");
			}
		}

		public ImageSource FileIcon
		{
			get
			{
				AsyncLazy<ImageSource> fileIcon = _fileIcon;
				// Shows the default small icon while the lazy is missing or its value is null.
				return ((fileIcon != null) ? fileIcon.Value : null) ?? IconRetriever.DefaultApplicationIconSmall;
			}
		}

		public ImageSource FileIconLarge
		{
			get
			{
				AsyncLazy<ImageSource> fileIconLarge = _fileIconLarge;
				return ((fileIconLarge != null) ? fileIconLarge.Value : null) ?? IconRetriever.DefaultApplicationIconLarge;
			}
		}

		/// <summary>
		/// The getter parses the text on every read and builds a new list, so edits to the returned
		/// list are not stored; assign a list instead. The setter rebuilds each address from its
		/// octets, applies a numeric ZoneIPv6 as the scope id and joins the results with ", ".
		/// </summary>
		public List<IpAddress> IpAddresses
		{
			get
			{
				return GetSpecifiedIpAddresses();
			}
			set
			{
				SpecifiedIpAddresses = string.Join(", ", value.Select(delegate(IpAddress ip)
				{
					IPAddress address = new IPAddress(ip.Octets.ToArray());
					if (!string.IsNullOrEmpty(ip.ZoneIPv6))
					{
						address.ScopeId = long.Parse(ip.ZoneIPv6, NumberFormatInfo.InvariantInfo);
					}
					return address;
				}));
			}
		}

		/// <summary>
		/// The getter expands each parsed range into single ports; the setter compresses the list
		/// into ranges first, e.g. 80, 81, 82, 443 becomes the ranges 80-82 and 443. Through
		/// GetPortsRanges, the setter sorts the caller's list in place.
		/// </summary>
		public List<uint> Ports
		{
			get
			{
				return GetSpecifiedPorts(NetworkPortList<ApplicationTrafficPorts>.Parse(SpecifiedPorts));
			}
			set
			{
				SpecifiedPorts = new NetworkPortList<ApplicationTrafficPorts>(GetPortsRanges(value)).ToString();
			}
		}

		public bool SkipOpenedFiles
		{
			get
			{
				return _skipOpenedFiles;
			}
			set
			{
				SetProperty(ref _skipOpenedFiles, value, "SkipOpenedFiles");
			}
		}

		public bool ExcludeAmsiScan
		{
			get
			{
				return _excludeAmsiScan;
			}
			set
			{
				SetProperty(ref _excludeAmsiScan, value, "ExcludeAmsiScan");
			}
		}

		public bool IsAmsiHidden { get; set; }

		public bool IsTelemetryHidden { get; }

		public bool IgnoreApplicationActivity
		{
			get
			{
				return _ignoreApplicationActivity;
			}
			set
			{
				// When telemetry is hidden only ExcludeBehavior follows the aggregate; otherwise
				// all five flags are set to the same value.
				SetProperty(ref _ignoreApplicationActivity, value, delegate
				{
					ExcludeBehavior = value;
					if (IsTelemetryHidden)
					{
						return;
					}
					ExcludeAllTelemetry = value;
					ExcludeConsoleInputMonitoring = value;
					ExcludeFileIntegrityMonitoring = value;
					ExcludeRegistryIntegrityMonitoring = value;
				}, "IgnoreApplicationActivity");
			}
		}

		public bool ExcludeBehavior
		{
			get
			{
				return _excludeBehavior;
			}
			set
			{
				SetProperty(ref _excludeBehavior, value, UpdateIgnoreApplicationActivity, "ExcludeBehavior");
			}
		}

		public bool ExcludeAllTelemetry
		{
			get
			{
				return _excludeAllTelemetry;
			}
			set
			{
				// Also copies its value into the console input flag, so turning telemetry off
				// clears console monitoring too.
				SetProperty(ref _excludeAllTelemetry, value, delegate
				{
					ExcludeConsoleInputMonitoring = value;
					UpdateIgnoreApplicationActivity();
				}, "ExcludeAllTelemetry");
			}
		}

		public bool ExcludeConsoleInputMonitoring
		{
			get
			{
				return _excludeConsoleInputMonitoring;
			}
			set
			{
				SetProperty(ref _excludeConsoleInputMonitoring, value, UpdateIgnoreApplicationActivity, "ExcludeConsoleInputMonitoring");
			}
		}

		public bool ExcludeFileIntegrityMonitoring
		{
			get
			{
				return _excludeFileIntegrityMonitoring;
			}
			set
			{
				SetProperty(ref _excludeFileIntegrityMonitoring, value, UpdateIgnoreApplicationActivity, "ExcludeFileIntegrityMonitoring");
			}
		}

		public bool ExcludeRegistryIntegrityMonitoring
		{
			get
			{
				return _excludeRegistryIntegrityMonitoring;
			}
			set
			{
				SetProperty(ref _excludeRegistryIntegrityMonitoring, value, UpdateIgnoreApplicationActivity, "ExcludeRegistryIntegrityMonitoring");
			}
		}

		public bool IgnoreParentApplicationRestrictions
		{
			get
			{
				return _ignoreParentApplicationRestrictions;
			}
			set
			{
				SetProperty(ref _ignoreParentApplicationRestrictions, value, "IgnoreParentApplicationRestrictions");
			}
		}

		public bool IgnoreChildApplicationActivity
		{
			get
			{
				return _ignoreChildApplicationActivity;
			}
			set
			{
				// Clearing child activity also clears the recursive flag; setting it true leaves
				// the recursive flag as it is.
				SetProperty(ref _ignoreChildApplicationActivity, value, delegate
				{
					if (!value)
					{
						IgnoreChildBehaviorRecursive = false;
					}
				}, "IgnoreChildApplicationActivity");
			}
		}

		public bool IgnoreChildBehaviorRecursive
		{
			get
			{
				return _ignoreChildBehaviorRecursive;
			}
			set
			{
				SetProperty(ref _ignoreChildBehaviorRecursive, value, "IgnoreChildBehaviorRecursive");
			}
		}

		public bool AllowInteractWithProductUi
		{
			get
			{
				return _allowInteractWithProductUi;
			}
			set
			{
				SetProperty(ref _allowInteractWithProductUi, value, "AllowInteractWithProductUi");
			}
		}

		public bool SkipNetworkTrafficScan
		{
			get
			{
				return _skipNetworkTrafficScan;
			}
			set
			{
				SetProperty(ref _skipNetworkTrafficScan, value, "SkipNetworkTrafficScan");
			}
		}

		public TrafficType TrafficType
		{
			get
			{
				return _trafficType;
			}
			set
			{
				SetProperty(ref _trafficType, value, "TrafficType");
			}
		}

		public bool OnlyForSpecifiedIp
		{
			get
			{
				return _onlyForSpecifiedIp;
			}
			set
			{
				// Validity depends on this flag as well as on the text, so bound validation is
				// refreshed.
				SetProperty(ref _onlyForSpecifiedIp, value, delegate
				{
					RaisePropertyChanged("AreSpecifiedIpAddressesValid");
				}, "OnlyForSpecifiedIp");
			}
		}

		public bool OnlyForSpecifiedPort
		{
			get
			{
				return _onlyForSpecifiedPort;
			}
			set
			{
				SetProperty(ref _onlyForSpecifiedPort, value, delegate
				{
					RaisePropertyChanged("AreSpecifiedPortsValid");
				}, "OnlyForSpecifiedPort");
			}
		}

		public string SpecifiedIpAddresses
		{
			get
			{
				return _specifiedIpAddresses;
			}
			set
			{
				SetProperty(ref _specifiedIpAddresses, value, delegate
				{
					RaisePropertyChanged("AreSpecifiedIpAddressesValid");
				}, "SpecifiedIpAddresses");
			}
		}

		public string SpecifiedPorts
		{
			get
			{
				return _specifiedPorts;
			}
			set
			{
				SetProperty(ref _specifiedPorts, value, delegate
				{
					RaisePropertyChanged("AreSpecifiedPortsValid");
				}, "SpecifiedPorts");
			}
		}

		public bool AreSpecifiedIpAddressesValid
		{
			get
			{
				// Blank text passes only while the flag is off. Any non-blank text is parsed even
				// with the flag off, so "abc" with the flag off is invalid.
				if (string.IsNullOrWhiteSpace(SpecifiedIpAddresses) && !OnlyForSpecifiedIp)
				{
					return true;
				}
				return SpecifiedIpAddresses.IsNotNullOrWhiteSpace() && IpAddressList.TryParse(SpecifiedIpAddresses).Any();
			}
		}

		public bool IsAdmin { get; set; }

		public bool AreSpecifiedPortsValid
		{
			get
			{
				if (string.IsNullOrWhiteSpace(SpecifiedPorts) && !OnlyForSpecifiedPort)
				{
					return true;
				}
				// Valid when the text parses to at least one port range.
				return SpecifiedPorts.IsNotNullOrWhiteSpace() && NetworkPortList<ApplicationTrafficPorts>.Parse(SpecifiedPorts).Any();
			}
		}

		public bool IsAnySettingSet
		{
			get
			{
				// False only for the default state: all exclusion flags off, path matching on,
				// hash matching off and a blank comment. Turning UseProcessFilePath off counts as
				// a setting.
				if (!SkipOpenedFiles && !ExcludeAmsiScan && !ExcludeBehavior && !ExcludeAllTelemetry && !ExcludeConsoleInputMonitoring && !ExcludeFileIntegrityMonitoring && !ExcludeRegistryIntegrityMonitoring)
				{
					if (UseProcessFilePath && !UseProcessFileHash && !IgnoreParentApplicationRestrictions && !IgnoreChildApplicationActivity && !IgnoreChildBehaviorRecursive && !AllowInteractWithProductUi && !SkipNetworkTrafficScan)
					{
						return CommentString.IsNotNullOrWhiteSpace();
					}
				}
				return true;
			}
		}

		public string CategoryName { get; set; }

		public string CategoryId { get; set; }

		public bool IsTrustingCriteriaVisible { get; set; }

		public bool UseProcessFileHash { get; set; }

		public bool IsCalculatingFileHash
		{
			get
			{
				if (_calculateFileHashTask != null)
				{
					return !_calculateFileHashTask.IsCompleted;
				}
				return false;
			}
		}

		public string FileHash
		{
			get
			{
				return _fileHash;
			}
			set
			{
				SetProperty(ref _fileHash, value, delegate
				{
					RaisePropertyChanged("FileHashForGrid");
				}, "FileHash");
			}
		}

		public string FilePathForGrid
		{
			get
			{
				// Empty when path matching is off or no path is set, so the grid column stays
				// blank.
				if (!UseProcessFilePath || !FilePath.IsNotNullOrEmpty())
				{
					return string.Empty;
				}
				return FilePath;
			}
		}

		public string FileHashForGrid
		{
			get
			{
				// Empty when hash matching is off or no hash is set.
				if (!UseProcessFileHash || !FileHash.IsNotNullOrEmpty())
				{
					return string.Empty;
				}
				return FileHash;
			}
		}

		public override bool IsReadOnly()
		{
			return !IsEditable;
		}

		public override bool IsValid()
		{
			// Notifications are raised before any early return, so validation visuals refresh on
			// every check.
			RaisePropertyChanged("AreSpecifiedIpAddressesValid");
			RaisePropertyChanged("AreSpecifiedPortsValid");
			if (IsCalculatingFileHash)
			{
				return false;
			}
			if (IsAdmin)
			{
				return true;
			}
			if (SkipNetworkTrafficScan)
			{
				if (OnlyForSpecifiedIp && OnlyForSpecifiedPort)
				{
					if (AreSpecifiedIpAddressesValid)
					{
						return AreSpecifiedPortsValid;
					}
					return false;
				}
				if (OnlyForSpecifiedIp && !OnlyForSpecifiedPort)
				{
					return AreSpecifiedIpAddressesValid;
				}
				if (!OnlyForSpecifiedIp && OnlyForSpecifiedPort)
				{
					return AreSpecifiedPortsValid;
				}
			}
			// Reached when traffic scan is not skipped or neither filter flag is on.
			return IsEditable;
		}

		public TrustedApplicationSettings ConvertItemToSettingsItem()
		{
			// Reading Id here can trigger the path lookup; its value is narrowed to uint by the
			// cast.
			TrustedApplicationSettings trustedApplicationSettings = new TrustedApplicationSettings
			{
				AppId = (uint)Id,
				FilePath = FilePath,
				ExcludeOpenFiles = SkipOpenedFiles,
				ExcludeBehavior = ExcludeBehavior,
				ExcludeXDRTelemetry = ExcludeAllTelemetry,
				ExcludeConsoleInputMonitoring = ExcludeConsoleInputMonitoring,
				ExcludeFileIntegrityMonitoring = ExcludeFileIntegrityMonitoring,
				ExcludeRegistryIntegrityMonitoring = ExcludeRegistryIntegrityMonitoring,
				ExcludeHipsNoInherit = IgnoreParentApplicationRestrictions,
				ExcludeChildsBehavior = IgnoreChildApplicationActivity,
				ExcludeChildsBehaviorRecursive = IgnoreChildBehaviorRecursive,
				ExcludeSelfProt = AllowInteractWithProductUi,
				ExcludeAmsiScan = ExcludeAmsiScan,
				ExcludeNet = new ExcludeNetSettings
				{
					Enabled = SkipNetworkTrafficScan,
					EncryptedTrafficOnly = (TrafficType == TrafficType.Encrypted)
				},
				Enabled = Enabled,
				Comment = CommentString,
				UseProcessFilePath = UseProcessFilePath,
				UseProcessFileHash = UseProcessFileHash
			};
			// Convert.FromHexString throws FormatException unless the hash is an even-length hex
			// string.
			if (FileHash.IsNotNullOrEmpty())
			{
				trustedApplicationSettings.ImageHash.AddRange(Convert.FromHexString(FileHash));
			}
			// Both lists come from the getters, so they are empty unless SkipNetworkTrafficScan
			// and the matching OnlyForSpecified flag are on.
			trustedApplicationSettings.ExcludeNet.Hosts.AddRange(IpAddresses);
			trustedApplicationSettings.ExcludeNet.Ports.AddRange(Ports);
			return trustedApplicationSettings;
		}

		/// <summary>
		/// Stores the task before returning, so IsCalculatingFileHash reads it right away. FileHash
		/// is assigned from inside the task.
		/// </summary>
		public Task CalculateFileHashAsync(ISha256Provider sha256Provider)
		{
			Guard.ArgumentIsNotNull(sha256Provider, "sha256Provider");
			_calculateFileHashTask = Executers.InTpAsync(delegate
			{
				FileHash = sha256Provider.FromFile(FilePath, true);
			});
			// ContinueWith without options also runs after a failed hash, so the busy flag is
			// re-announced either way. The caller gets the hash task rather than this
			// continuation, so awaiting it can finish before the notification.
			_calculateFileHashTask.ContinueWith(delegate
			{
				RaisePropertyChanged("IsCalculatingFileHash");
			});
			return _calculateFileHashTask;
		}

		/// <summary>
		/// With telemetry hidden the aggregate simply mirrors ExcludeBehavior. With telemetry shown
		/// it is only raised to true once all five flags are true; clearing one flag leaves the
		/// aggregate as it is.
		/// </summary>
		private void UpdateIgnoreApplicationActivity()
		{
			if (IsTelemetryHidden)
			{
				IgnoreApplicationActivity = ExcludeBehavior;
				return;
			}
			bool allActivityExcluded = ExcludeBehavior && ExcludeFileIntegrityMonitoring && ExcludeRegistryIntegrityMonitoring;
			allActivityExcluded = allActivityExcluded && ExcludeAllTelemetry && ExcludeConsoleInputMonitoring;
			if (allActivityExcluded)
			{
				IgnoreApplicationActivity = true;
			}
		}

		/// <summary>
		/// Returns a new empty list unless traffic scan skipping and the IP filter are both on.
		/// Unparseable parts of the text are dropped, and only 4-byte or 16-byte addresses are
		/// kept. A non-zero IPv6 scope id is carried over as the ZoneIPv6 string, which the
		/// IpAddresses setter parses back.
		/// </summary>
		private List<IpAddress> GetSpecifiedIpAddresses()
		{
			if (OnlyForSpecifiedIp && SkipNetworkTrafficScan)
			{
				List<IpAddress> list = IpAddressList.TryParse(SpecifiedIpAddresses).Select(delegate(IPAddress ip)
				{
					IpAddress ipAddress = new IpAddress();
					ipAddress.Octets.AddRange(ip.GetAddressBytes());
					if (ipAddress.Octets.Count == 16 && ip.ScopeId != 0L)
					{
						ipAddress.ZoneIPv6 = ip.ScopeId.ToString();
					}
					return ipAddress;
				}).ToList();
				return list.Where((IpAddress ipAddress) => ipAddress.Octets.Count == 4 || ipAddress.Octets.Count == 16).ToList();
			}
			return new List<IpAddress>();
		}

		/// <summary>
		/// Expands each inclusive range into single ports, e.g. 8080-8082 gives 8080, 8081, 8082.
		/// The result is empty unless the port filter and traffic scan skipping are both on.
		/// </summary>
		private List<uint> GetSpecifiedPorts(IEnumerable<ApplicationTrafficPorts> ports)
		{
			List<uint> list = new List<uint>();
			if (OnlyForSpecifiedPort && SkipNetworkTrafficScan)
			{
				foreach (ApplicationTrafficPorts item in ports)
				{
					for (uint port = item.From; port <= item.To; port++)
					{
						list.Add(port);
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Trace for 443, 80, 81, 82: sorting gives 80, 81, 82, 443 and the range opens at 80. The
		/// gap of 361 before 443 closes 80-82 and opens 443, and the tail closes 443-443.
		/// Duplicates have a gap of 0 and merge into the current range.
		/// </summary>
		private List<ApplicationTrafficPorts> GetPortsRanges(List<uint> ports)
		{
			Guard.ArgumentIsNotNull(ports, "ports");
			List<ApplicationTrafficPorts> list = new List<ApplicationTrafficPorts>();
			if (ports.Count > 0)
			{
				ports.Sort();
				uint previousPort = ports[0];
				ApplicationTrafficPorts applicationTrafficPorts = new ApplicationTrafficPorts
				{
					From = previousPort
				};
				foreach (uint port in ports)
				{
					// The list is sorted, so port is never below previousPort and the unsigned subtraction
					// cannot wrap. A gap of 2 or more closes the current range at the previous
					// port.
					if (port - previousPort > 1)
					{
						applicationTrafficPorts.To = previousPort;
						// A new object with copied bounds is added so the working range can go on
						// with the next run.
						list.Add(new ApplicationTrafficPorts
						{
							From = applicationTrafficPorts.From,
							To = applicationTrafficPorts.To
						});
						applicationTrafficPorts.From = port;
					}
					previousPort = port;
				}
				// Closes the last open range at the largest port, since the loop only closes
				// ranges when it finds a gap.
				applicationTrafficPorts.To = ports.Last();
				list.Add(applicationTrafficPorts);
			}
			return list;
		}

		/// <summary>
		/// Each loader reads FilePath when it runs and raises its property change, so bindings
		/// re-read the getter. The matching default icon is passed to each loader as well.
		/// </summary>
		private void InitializeFileIcons(AsyncLazyFactory taskFactory)
		{
			_fileIcon = taskFactory.Create(() => IconRetriever.GetIcon(FilePath, NativeIconSize.Small, false, true, true), delegate()
			{
				RaisePropertyChanged("FileIcon");
			}, IconRetriever.DefaultApplicationIconSmall);
			_fileIconLarge = taskFactory.Create(() => IconRetriever.GetIcon(FilePath, NativeIconSize.Large, false, true, true), delegate()
			{
				RaisePropertyChanged("FileIconLarge");
			}, IconRetriever.DefaultApplicationIconLarge);
		}
	}
}
