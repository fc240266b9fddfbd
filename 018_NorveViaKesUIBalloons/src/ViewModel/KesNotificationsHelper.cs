/*
 * Builds the extra detail rows that notification balloons show for a report record. The one public
 * static method casts the record's EventId to KesNotifications and switches on it. For each id it
 * casts the record to the report type that notification carries and turns that report's properties
 * into AdditionalField items, using inherited helpers to create fields, localize enums and text,
 * and format dates. Two static tables feed it: a content-category map used to localize web control
 * rules, and a list of encryption notification ids that decides whether a Reason row is added. Ids
 * that no case names yield an empty sequence, and no state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Claim;
using NorveVia.Platform.NativeInterop.Enums.AppCtrl.prevention;
using NorveVia.Platform.NativeInterop.Enums.Avengine;
using NorveVia.Platform.NativeInterop.Enums.KesSpecific;
using NorveVia.Platform.NativeInterop.Enums.KesSpecific.DeviceControl;
using NorveVia.Platform.NativeInterop.Enums.TrafficProcessing;
using NorveVia.Platform.NativeInterop.Eka.Antimalware.Ssb;
using NorveVia.Platform.NativeInterop.Eka.Cf.Engines;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.KataConnector;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.LogInspector;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform;
using NorveVia.Platform.NativeInterop.KesMigration;
using NorveVia.Platform.NativeInterop.Notifications;
using NorveVia.UI.Core.Visuals.Converters.NumberConverters;
using NorveVia.UI.Framework.Extensions.Objects;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Platform.Balloons.ViewModel;
using NorveVia.UI.Platform.Reports.Model;
using NorveVia.UI.Platform.Reports.Model.ApplicationControl;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.DataEncryption;

namespace NorveVia.Kes.UI.Balloons.ViewModel
{
	/// <summary>
	/// The helpers called without a qualifier here are not declared in this non-partial class:
	/// FieldFactory, Localize, LocalizeEnum, LocalizeWithParameters, LocalizeBooleanFlag,
	/// LocalizeError, AddApplicationData, AddObjectData, AddLocalizedVerdict, GetUrlPresentation,
	/// GetLicensingVerdictAdditionalFields and DateTimeConverterFactory. They are therefore static
	/// members reached through NotificationHelperBase. Every method and field declared here is
	/// static.
	/// </summary>
	public class KesNotificationsHelper : NotificationHelperBase
	{
		/// <summary>
		/// Localization scope passed to Localize for the network isolation stop text, the IDS ban
		/// text and the incompatibility text. Other cases pass their scope strings as literals, so
		/// changing this value affects only those three calls.
		/// </summary>
		const string KesBalloonsScope = "kes_balloons";

		/// <summary>
		/// Returns the detail rows for one record; the order of the returned list is the order the
		/// rows are built in. Most cases use a direct cast to the expected report class, so a
		/// record of another type throws InvalidCastException instead of returning nothing.
		/// messageFactory is dereferenced only in the cases that build a block message text, so it
		/// is needed only for those ids. A null notificationData fails at the first line, when
		/// EventId is read.
		/// </summary>
		public static IEnumerable<AdditionalField> GetKesAdditionalFields(ReportRecord notificationData, IMessageFactory messageFactory)
		{
			// EventId is cast to the enum without a range check. A number that matches no case
			// label still converts and then falls through to the default section, which returns an
			// empty sequence.
			var notificationId = (KesNotifications)notificationData.EventId;
			switch (notificationId)
			{
				// These threat and licensing ids share one section, but rows come only from the
				// licensing report types tested below. Any other record under these ids, such as a
				// threat report, ends at the final empty return.
				case KesNotifications.KES_NOTIFY_VIRUSES_FIXED:
				case KesNotifications.KES_NOTIFY_THREAT_DETECTED:
				case KesNotifications.KES_NOTIFY_THREAT_DELETION_ERROR:
				case KesNotifications.KES_NOTIFY_THREAT_ACTION_ERROR:
				case KesNotifications.KES_NOTIFY_THREAT_BADWARE_DETECTED:
				case KesNotifications.KES_NOTIFY_THREAT_SECONDARY_ERROR:
				case KesNotifications.KES_NOTIFY_THREAT_SELFDEFENCE:
				case KesNotifications.KES_NOTIFY_THREAT_SELFDEF_MODIFY:
				case KesNotifications.KES_NOTIFY_SYSTEM_AUDIT_LICENSING_PRODUCT_ACTIVATION_REQUIRED:
				{
					// The short date-time converter is created before the type tests run, but only
					// the subscription expiry branch uses it.
					var dateTimeConverter = DateTimeConverterFactory(DateTimeConverterFormat.DateTime_Short);
					// The type tests run in order and the first one that matches returns. The
					// product-state report yields a single unnamed row whose text is the localized
					// ProductStateId, read from the "Reports_product_state" file.
					if (notificationData is SystemAuditLicensingProdStateReport producteStateReport)
					{
						return new List<AdditionalField>
						{
							FieldFactory(string.Empty, LocalizeEnum((ProductStateId)producteStateReport.ProductState, "Reports_product_state"), false)
						};
					}
					// Passes the key expiry date, formatted as a short date-time string, to the
					// verdict text as its SubscriptionExpDate parameter.
					if (notificationData is SystemAuditLicensingSubsExpDateReport subsExpDateReport)
					{
						return GetLicensingVerdictAdditionalFields(subsExpDateReport.LicenseVerdict,
							new Dictionary<string, object> {{ "SubscriptionExpDate", dateTimeConverter.Convert(subsExpDateReport.KeyExpirationDate).ProvideConstantStringValue()}}
						);
					}
					// The removal count and the expiration count below both fill the same DaysTill
					// parameter. The two report types differ only in which property supplies the
					// number.
					if (notificationData is SystemAuditLicensingDaysRemReport daysRemReport)
					{
						return GetLicensingVerdictAdditionalFields(daysRemReport.LicenseVerdict,
							new Dictionary<string, object> {{"DaysTill", daysRemReport.DaysTillRemoval}});
					}
					if (notificationData is SystemAuditLicensingDaysExpReport daysExpReport)
					{
						return GetLicensingVerdictAdditionalFields(daysExpReport.LicenseVerdict,
							new Dictionary<string, object> {{"DaysTill", daysExpReport.DaysTillExpiration}});
					}
					// Plain verdict reports get the verdict text with no parameters.
					if (notificationData is SystemAuditLicensingVerdictReport verdictReport)
						return GetLicensingVerdictAdditionalFields(verdictReport.LicenseVerdict);
					return Enumerable.Empty<AdditionalField>();
				}
				case KesNotifications.KES_NOTIFY_SYSTEM_AUDIT_LICENSING_KEY_GRACE_IS_EXPIRED:
				{
					// Grace-expiry records must be SystemAuditLicensingDaysGraceExpReport. The
					// verdict is localized with an empty prefix and DaysTillGraceExpiration bound
					// to DaysTill; for example, 3 fills the template's DaysTill slot with 3.
					var daysExpReport = (SystemAuditLicensingDaysGraceExpReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty,
							LocalizeEnum(daysExpReport.LicenseVerdict, string.Empty, "Reports_licensing_verdict",
								new Dictionary<string, object> {{"DaysTill", daysExpReport.DaysTillGraceExpiration}}))
					};
				}

				// The text comes from a fixed localization key and does not depend on the record.
				// The record is not read or cast, so any report type works here.
				case KesNotifications.KesNotifyEvpLicensingSystemSupportLimitation:
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, Localize("ProductStateKesBalloonDescription_SystemSupportLimited", "Kes_Balloons"), true)
					};

				case KesNotifications.KES_NOTIFY_INPUT_CREDENTIAL_FAILED:
				{
					// A single unnamed row that holds the localized authorization Result from the
					// Configuration localization file.
					var auditAuthReport = (SystemAuditAuthorizationReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, LocalizeEnum(auditAuthReport.Result, ReportLocFiles.Configuration))
					};
				}
				case KesNotifications.KES_NOTIFY_NET_ACTIVITY_DETECTED:
				{
					// All five values are bound by name into one localized template. The previous
					// and current watch times are formatted as short date-time strings before they
					// are inserted, while the account and the frequency numbers are passed as they
					// are.
					var netActivityReport = (SystemAuditNetActivityReport)notificationData;
					var dateTimeConverter = DateTimeConverterFactory(DateTimeConverterFormat.DateTime_Short);
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, LocalizeWithParameters("NetActivityKesBalloonDescription", "Kes_Balloons", new Dictionary<string, object>
						{
							{"Account", netActivityReport.Account},
							{"FreqTimes", netActivityReport.SuspiciousFrequencyTimes},
							{"FreqPeriodInMinutes", netActivityReport.SuspiciousFrequencyPeriodInMinutes},
							{"PreviousTime",dateTimeConverter.Convert(netActivityReport.PreviousWatchTime).ProvideConstantStringValue()},
							{"CurrentTime",dateTimeConverter.Convert(netActivityReport.CurrentWatchTime).ProvideConstantStringValue()}
						}))
					};
				}
				case KesNotifications.KES_NOTIFY_SSL_CONN_BROKEN:
				{
					// The Reason enum gets the "SslConnection_" prefix when it is looked up in
					// "reports_decision_reason". The target server is shown as raw text in its own
					// row.
					var sslConnectionBrokenReport = (SystemAuditConnectionBrokenReport)notificationData;
					var reason = sslConnectionBrokenReport.Reason;
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, LocalizeEnum(reason, "SslConnection_", "reports_decision_reason"), false),
						FieldFactory("TargetServer", sslConnectionBrokenReport.TargetServer, false)
					};
				}
				case KesNotifications.KES_NOTIFY_FIREWALL_HTTP_CONNECTION_BREAKING:
				{
					// The visible text is whatever messageFactory builds for this report; this
					// helper adds no other row.
					var report = (HttpConnectionBreakingReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, messageFactory.CreateBlockMessageText(report), false)
					};
				}
				case KesNotifications.KES_NOTIFY_NOT_WHITELISTED_STARTUP_OBJECT:                                //218. Host intrusion prevention started
					// The rows depend on TaskId, not only on the notification id. Task 57 and task
					// 56 read different settings report types, and every other task id returns no
					// rows.
					switch (notificationData.TaskId)
					{
						case 57:
						{
							var report = (NetworkIsolationProfileSettingsReport)notificationData;
							// IsolationDuration is converted to int and used as the millisecond
							// part of a TimeSpan, so a value of 90000 becomes 1 minute 30 seconds
							// before TimeSpanConverter formats it.
							var isolationDuration = new TimeSpan(0, 0, 0, 0, (int)report.Settings.IsolationDuration);
							var timeConverter = new TimeSpanConverter();
							return new List<AdditionalField>
							{
								FieldFactory("IsolationDuration", timeConverter.Convert(isolationDuration).ProvideConstantStringValue()),
								FieldFactory("RulesChanged", LocalizeBooleanFlag(report.Settings.RulesChanged))
							};
						}
						case 56:
						{
							// BlockedObjectsChanged is shown as a localized yes/no flag. Options
							// is cast to ModeOptions and localized with the "Options_" prefix from
							// the Prevention file.
							var report = (PreventionProfileSettingsReport)notificationData;
							return new List<AdditionalField>
							{
								FieldFactory("BlockedObjectsChanged", LocalizeBooleanFlag(report.Settings.BlockedObjectsChanged)),
								FieldFactory("OptionsMode", LocalizeEnum((ModeOptions)report.Settings.Options, "Options_", ReportLocFiles.Prevention))
							};
						}
						default:
							return Enumerable.Empty<AdditionalField>();
					}
				case KesNotifications.KES_NOTIFY_INVALID_CERTIFICATE:                                           //57. Invalid certificate
				{
					// This case and the ignored-certificate case below build the same two rows
					// from different report classes. In both, the numeric CertificateStatus is
					// cast to the enum before it is localized.
					var report = (SslInvalidCertificateReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("Domain", report.DomainName),
						FieldFactory("CertificateStatus", LocalizeEnum((CertificateStatus)report.CertificateStatus, ReportLocFiles.InvalidCertificateReason))
					};
				}				
				case KesNotifications.KES_NOTIFY_INVALID_CERTIFICATE_IGNORED:                                   //70. Invalid certificate ignored by user
				{
					var reportGeneric = (InvalidCertificateIgnoredByUserReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("Domain", reportGeneric.DomainName),
						FieldFactory("CertificateStatus", LocalizeEnum((CertificateStatus)reportGeneric.CertificateStatus, ReportLocFiles.InvalidCertificateReason))
					};
				}
				case KesNotifications.KES_NOTIFY_INCOMPATIBLE_WEBSITE_EXCLUDED:
				{
					var report = (IncompatibleWebsiteExcludedReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("Domain", report.DomainName)
					};
				}
				case KesNotifications.KES_NOTIFY_WIN_USB_HID_INPUT_DEVICE_ERROR:
				case KesNotifications.KES_NOTIFY_WIN_USB_HID_INPUT_DEVICE_STABLE_ERROR:
				{
					// Both HID error ids carry BadUsbReport and show only the device name, under
					// the KeyboardName label.
					var report = (BadUsbReport)notificationData;

					return new List<AdditionalField>
					{
						FieldFactory("KeyboardName", report.Device.Name)
					};
				}
				case KesNotifications.KES_NOTIFY_SBOX_THREAT_DETECTED:              //301. Sandbox malware detected
				case KesNotifications.KES_NOTIFY_SBOX_FILE_PROCESSING_ERROR:        //302. Sandbox file processing error
				case KesNotifications.KES_NOTIFY_SBOX_NO_THREATS_DETECTED:          //303. Sandbox no threats detected
				case KesNotifications.KES_NOTIFY_SBOX_NOT_PROCESSED:                //306. Sandbox file scanning failed to run
				case KesNotifications.KES_NOTIFY_SBOX_FILE_PROCESSING_INCOMPLETE:   //307. Sandbox file was not processed yet
				case KesNotifications.KES_NOTIFY_SBOX_FILE_PROCESSING_SKIPPED:      //308. Sandbox file scanning skipped
				case KesNotifications.KES_NOTIFY_SBOX_INACTIVE:                     //310. Sandbox services disabled
				case KesNotifications.KES_NOTIFY_SBOX_VERDICT_THREAT_DETECTED:      //312. Malware detected by Sandbox
				case KesNotifications.KES_NOTIFY_SBOX_VERDICT_NO_THREATS_DETECTED:  //313. No threats detected by Sandbox
				case KesNotifications.KES_NOTIFY_SBOX_APPLIED_VERDICT_MALWARE_DETECTED:         //314. Sandbox Applied verdict on computer: Malware detected
				case KesNotifications.KES_NOTIFY_SBOX_APPLIED_VERDICT_SUSPICIOUS_OBJECT:        //315. Sandbox Applied verdict on computer: Suspicious object
				case KesNotifications.KES_NOTIFY_SBOX_APPLIED_VERDICT_CLEAN_OBJECT:             //317. Sandbox Applied verdict on computer: Clean object
				case KesNotifications.KES_NOTIFY_SBOX_APPLIED_VERDICT_FILE_PROCESSING_ERROR:    //318. Sandbox Applied verdict on computer: File processing error
				case KesNotifications.KES_NOTIFY_SBOX_APPLIED_VERDICT_PARTIAL_OR_CORRUPTED_FILE://319. Sandbox Applied verdict on computer: Partial or Corrupted file
				case KesNotifications.KES_NOTIFY_SBOX_APPLIED_VERDICT_FILE_NOT_PROCESSED_YET:   // 321. Sandbox Applied verdict on computer: File not processed yet
				case KesNotifications.KES_NOTIFY_SBOX_APPLIED_VERDICT_PROCESSING_SKIPPED:       // 322. Sandbox Applied verdict on computer: File processing skipped
				case KesNotifications.KES_NOTIFY_SBOX_APPLIED_VERDICT_FILE_NOT_OPENED:          // 323. Sandbox Applied verdict on computer: File not opened
				case KesNotifications.KES_NOTIFY_SBOX_APPLIED_VERDICT_MALWARE_DETECTED_AND_ACTIONS_STARTED:  // 324. Sandbox Applied verdict on computer: Malware detected; action(s) started
				case KesNotifications.KES_NOTIFY_SBOX_FILE_PROCESSING_SKIPPED_WHILE_INCOMPATIBLE_WITH_OBJECT_ERROR:	// 327. File processing skipped due to the detection of a local agent incompatibility with the protected application
				case KesNotifications.KES_NOTIFY_SBOX_FILE_SCAN_LIMIT_CERTIFICATE_CANNOT_VERIFY_FILE: // 331. File processing skipped due to the reason: Certificate Cannot verify file
				case KesNotifications.KES_NOTIFY_SBOX_FILE_SCAN_LIMIT_AV_UNSUPPORTED_ARCHIVE_FORMAT:  // 332. File processing skipped due to the reason: Unsupported archive format
				case KesNotifications.KES_NOTIFY_SBOX_BUFFER_OVERFLOW:              // 340. SBOX_BUFFER_OVERFLOW part of Sandbox : Overflow of the local Sandbox event buffer
				case KesNotifications.KES_NOTIFY_SBOX_BUFFER_FULL:					// 341. SBOX_BUFFER_FULL part of Sandbox : Critical Overflow of the local Sandbox event buffer
				case KesNotifications.KES_NOTIFY_DETECT_DATABASES_OUTDATED:         //401. Anti-Virus bases are out of date
				case KesNotifications.KES_NOTIFY_DETECT_FOUND:                      //402. Detected
				case KesNotifications.KES_NOTIFY_VIRUS_ACTIVITY_EPIDEMIC:           //452. Malware epidemic
				case KesNotifications.KES_NOTIFY_VIRUS_ACTIVITY_ATTACK:             //453. Malware attack
				case KesNotifications.KES_NOTIFY_DO_NOT_THREATEN:                   //455. Threat not processed
				case KesNotifications.KES_NOTIFY_DETECT_IGNORED:                    //457. Incident ignored
				case KesNotifications.KES_NOTIFY_DETECT_REMOVE_ON_REBOOT:           //458. Remove will be completed on reboot
				case KesNotifications.KES_NOTIFY_THREAT_DISINFECTED:                //459. Fixing malware
				case KesNotifications.KES_NOTIFY_SSL_CONN_OBJECT_SCANNING_FAILED:   //2201. Email control: object scanning failed
					// This section has no braces, so its locals belong to the whole switch block's
					// scope. They carry distinct names because a plain report declared here would
					// clash with the report locals in the braced sections.
					var additionalFields = new List<AdditionalField>();
					// Records from task 45 are application-detect reports. They get the
					// application rows first and then the object rows, and no result rows.
					if (notificationData.TaskId == 45)
					{
						var report = (ApplicationDetectObjectInfoReport)notificationData;
						AddApplicationData(report.Application, additionalFields);
						AddObjectData(report, additionalFields);
						return additionalFields;
					}
					else
					{
						// All other task ids must be DetectObjectInfoReport. The object rows come
						// first, then three result rows: the detect type, the detect name and the
						// decision reason.
						var report = (DetectObjectInfoReport)notificationData;
						AddObjectData(report, additionalFields);

						additionalFields.AddRange(new List<AdditionalField>
						{
							FieldFactory("ResultType", LocalizeEnum(report.Result.Type, "Reports_detect_type"), true),
							FieldFactory("ResultName", report.Result.Name),
							FieldFactory("DecisionReason", LocalizeEnum((NorveVia.UI.Platform.Reports.Model.Common.DecisionReason)report.Result.DecisionReason, "Reports_decision_reason"), true)
						});
						return additionalFields;
					}
				case KesNotifications.KES_NOTIFY_HIPS_PARENT_OPERATION:
					var additionalFieldsProcPrev = new List<AdditionalField>();
					// The as-cast tolerates records that are not HipsReport. In that case, or when
					// HipsResultType is 0, the first row holds an empty string instead of a
					// localized detect type.
					var parentReportRecord = notificationData as HipsReport;
					additionalFieldsProcPrev.Add(FieldFactory(string.Empty, 
						parentReportRecord != null && parentReportRecord.HipsResultType != 0 
							? LocalizeEnum((RDetectType)parentReportRecord.HipsResultType, "Reports_hips_detect_type") 
							: string.Empty, true));
					// Whatever the as-cast above found, the record must also be a
					// DetectObjectInfoReport, or this direct cast throws. The object rows are
					// appended after the detect-type row.
					var reportHips = (DetectObjectInfoReport)notificationData;
					AddObjectData(reportHips, additionalFieldsProcPrev);
					return additionalFieldsProcPrev;
				case KesNotifications.KES_NOTIFY_SSL_CONN_OBJECT_INFECTED:  //2200. Email control:Infected object informer
					// Infected-object records add the application rows, then the object rows, then
					// the detect name last, unlike the generic detect section, which also adds the
					// type and the reason.
					var reportInfected = (ApplicationDetectObjectInfoReport)notificationData;
					var additionalFieldsInfected = new List<AdditionalField>();
					AddApplicationData(reportInfected.Application, additionalFieldsInfected);
					AddObjectData(reportInfected, additionalFieldsInfected);
					additionalFieldsInfected.Add(FieldFactory("ResultName", reportInfected.Result.Name));
					return additionalFieldsInfected;						
				case KesNotifications.KES_NOTIFY_ARMOR_VIOLATION_DETECTED:          //361. Protection mechanism activated (remote proc modification)
				case KesNotifications.KES_NOTIFY_AM_XGRID_VIOLATION_DETECTED:       //362. Abnormal download thread behavior detected
				case KesNotifications.KES_NOTIFY_AM_XGRID_THREAD_KILLED:            //363. Abnormal download thread behavior - download thread terminated
				case KesNotifications.KES_NOTIFY_AM_XGRID_HOOK_NOPROTECTED:         //364. Abnormal download thread behavior - unknown module allocated code
				case KesNotifications.KES_NOTIFY_AM_XGRID_EXPLOIT_DETECTED:         //370. Exploit prevention
				{
					// These exploit and thread-behavior ids show one row: the URL text that
					// GetUrlPresentation derives from the detect report.
					var report = (DetectObjectInfoReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("RequestPageUrl", GetUrlPresentation(report), isMultiline: false),
					};
				}
				case KesNotifications.KES_NOTIFY_SSL_CONN_FILE_APPROVED_NO_EVENT:   //701. Email control:file approved
				case KesNotifications.KES_NOTIFY_SSL_CONN_FILE_REMOVED:             //703. Email control:object removed
				case KesNotifications.KES_NOTIFY_SSL_CONN_FILE_DISINFECTED:         //704. Email control:object disinfected
				{
					// Shows the product name on one line and the file path as multiline text.
					var report = (EACReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectProductName", report.Object.ProductName),
						FieldFactory("ObjectPath", report.Object.FilePath, true)
					};
				}
				case KesNotifications.KES_NOTIFY_SSL_CONN_FILE_NOT_SENT:            //702. Email control:Object is not sent
				{
					// File-not-sent uses the same EACReport class as the three cases above, but it
					// shows only the factory-built block message.
					var report = (EACReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, messageFactory.CreateBlockMessageText(report), false, true)
					};
				}                                                      
				case KesNotifications.KES_NOTIFY_WEB_CONTROL_ACCESS_BLOCKED:         //751. Web control access blocked
				case KesNotifications.KES_NOTIFY_WEB_CONTROL_ACCESS_BLOCKED_NO_EVENT:  //752. blocked web control access
				case KesNotifications.KES_NOTIFY_WEB_CONTROL_ACCESS_BLOCKED_BY_ICAP:  //753 blocked web control access(ICAP)
				case KesNotifications.KES_NOTIFY_WEB_CONTROL_ACCESS_WARNED_BY_ICAP:   //754 blocked web control access(ICAP warned)
				{
					// Each content category of the matched rule is mapped through
					// NativeCcToUiCcMap, localized with the "ContentCategory_" prefix and joined
					// with ", ". Two categories, Adult and Gambling, become the localized ADULT
					// and GAMBLING texts separated by a comma. A rule with no categories gives an
					// empty string, and a category absent from the map throws
					// KeyNotFoundException.
					var reportGeneric = (WebControlReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("RequestedPage", reportGeneric.RequestedPage),
						FieldFactory("RuleContentCategories", string.Join(", ",
							from cc in reportGeneric.Rule.ContentCategories
							select LocalizeEnum(NativeCcToUiCcMap[cc], "ContentCategory_", "WebControl")), isMultiline: true)
					};
				}
				case KesNotifications.KES_NOTIFY_DEVICE_ACCESS_BLOCKED:            //801. Device access blocked
					// The record's runtime type picks the rows. Device and wireless reports show
					// the localized device type and the device id. Anything else must be a
					// BusAccessReport, which shows only the bus type, localized through
					// tDcBusType, and no id.
					switch (notificationData)
					{
						// 801: When a device is blocked, present the device type and Id
						case DeviceAccessReport blockedTaskReport:
						{
							return new List<AdditionalField>
							{
								FieldFactory("DeviceType", LocalizeEnum((tDcDeviceType)blockedTaskReport.Device.Type, "Reports_dc_params"), isMultiline:true),
								FieldFactory("DeviceId", blockedTaskReport.Device.Id),
							};
						}
						case WirelessAccessReport blockedWirelessTaskReport:
						{
							return new List<AdditionalField>
							{
								FieldFactory("DeviceType", LocalizeEnum((tDcDeviceType)blockedWirelessTaskReport.Device.Type, "Reports_dc_params"), isMultiline:true),
								FieldFactory("DeviceId", blockedWirelessTaskReport.Device.Id),
							};
						}
						default:
						{
							var busTaskReportBase = (BusAccessReport)notificationData;
							return new List<AdditionalField>
							{
								FieldFactory("DeviceType", LocalizeEnum((tDcBusType)busTaskReportBase.Bus, "Reports_dc_params"), isMultiline:false),
							};
						}
					}
				case KesNotifications.KES_NOTIFY_DEVICE_ACCESS_CISCO_ANYCONNECT_BLOCKED_ACCESS_BLOCKED: //802. Network activity blocked
				case KesNotifications.KES_NOTIFY_ANTI_BRIDGING_ACCESS_BLOCKED:     //816. Network activity was blocked by anti-bridging
					// Network-block ids use the same three-way type test as the device case above.
					// Every branch hands its typed report to messageFactory, so the rows differ
					// only in which CreateBlockMessageText overload is chosen.
					switch (notificationData)
					{
						case DeviceAccessReport blockedTaskReport:
						{
							return new List<AdditionalField>
							{
								FieldFactory(string.Empty, messageFactory.CreateBlockMessageText(blockedTaskReport), false, true)
							};
						}
						case WirelessAccessReport blockedWirelessTaskReport:
						{
							return new List<AdditionalField>
							{
								FieldFactory(string.Empty, messageFactory.CreateBlockMessageText(blockedWirelessTaskReport), false, true)
							};
						}
						default:
						{
							var busTaskReportBase = (BusAccessReport)notificationData;
							return new List<AdditionalField>
							{
								FieldFactory(string.Empty, messageFactory.CreateBlockMessageText(busTaskReportBase), false, true)
							};
						}
					}
				case KesNotifications.KES_NOTIFY_ANTI_BRIDGING_CONNECTION_BLOCKED:                      //809. Bridged connection broken
				{
					// Names and descriptions of the blocked and the active connection are bound
					// into one localized template. All four values are read from the report
					// without a null check.
					var report = (AntiBridgingReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, LocalizeWithParameters("DevControlKesBalloonDescription_NetConnectionBlocked", "Kes_Balloons",
							new Dictionary<string, object>
							{
								{"DcBlockedConnectionName", report.BlockedConnection.Name},
								{"DcBlockedConnectionDescription", report.BlockedConnection.Description},
								{"DcActiveConnectionName", report.ActiveConnection.Name},
								{"DcActiveConnectionDescription", report.ActiveConnection.Description}
							}))
					};
				}

				case KesNotifications.KES_NOTIFY_DEVICE_ACCESS_GRANTED:             //803. Device access
				{
					// Emergency access shows the device type, the device id, the grant time as a
					// short date-time, and a localized duration text with DurationHours bound to
					// DcAccessTimeHours.
					var report = (DeviceEmergencyAccessReport)notificationData;
					var dateTimeConverter = DateTimeConverterFactory(DateTimeConverterFormat.DateTime_Short);
					return new List<AdditionalField>
					{
						FieldFactory("DeviceType", LocalizeEnum((tDcDeviceType)report.Device.Type, "Reports_dc_params"), true),
						FieldFactory("DeviceId", report.Device.Id),
						FieldFactory("AccessTime", dateTimeConverter.Convert(report.GrantedTime).ProvideConstantStringValue()),
						FieldFactory("AccessDuration", LocalizeWithParameters("DevControlKesBalloonDescription_AccessTime", "Kes_Balloons",
							new Dictionary<string, object>
							{
								{"DcAccessTimeHours", report.DurationHours}
							}))
					};
				}

				case KesNotifications.KES_NOTIFY_DEVICE_ACCESS_CONTROL_OBJECT_FOUND:    //808. Object activity blocked
				{
					// Object activity blocks show the device, the file name under the FilePath
					// label, and the blocked operation, localized through tDcOperation.
					var report = (DeviceAccessReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("DeviceType", LocalizeEnum((tDcDeviceType)report.Device.Type, "Reports_dc_params"), false),
						FieldFactory("DeviceId", report.Device.Id),
						FieldFactory("FilePath", report.File.Name),
						FieldFactory("ResultOperation", LocalizeEnum((tDcOperation)report.Result.Operation, "Reports_dc_params"), false)
					};
				}				
				case KesNotifications.KES_NOTIFY_ENCR_FILE_BLOCKED_ACCESS:               //901. File access blocked (FLE)
				case KesNotifications.KES_NOTIFY_ENCR_FILE_ICHECKER_BLOCKED_ACCESS:      //902. File access blocked (FLE, iChecker mode) - Mark
				case KesNotifications.KES_NOTIFY_ENCR_FILE_BLOCKED_CREATE:               //903. Attempt to create file in encryption area blocked
				case KesNotifications.KES_NOTIFY_ENCR_FILE_BLOCKED_RENAME:               //904. Attempt to rename/move file in encryption area blocked
				case KesNotifications.KES_NOTIFY_ENCR_FILE_BLOCKED_FLASH:                //905. Attempt to write file from removable media, blocked / system drive
				case KesNotifications.KES_NOTIFY_ENCR_FILE_NOT_ENCRYPTED_ACCESS:         //910. File access granted (FLE)
				case KesNotifications.KES_NOTIFY_ENCR_FILE_ICHECKER_NOT_ENCRYPTED_ACCESS://911. File access granted (FLE, iChecker mode) - Mark
				case KesNotifications.KES_NOTIFY_ENCR_FILE_NOT_ENCRYPTED_CREATE:         //912. File creation allowed in encryption area
				case KesNotifications.KES_NOTIFY_ENCR_FILE_NOT_ENCRYPTED_RENAME:         //913. File rename/move allowed in encryption area
				case KesNotifications.KES_NOTIFY_ENCR_FILE_HAS_TO_BE_ENCRYPTED:       //931. File has to be encrypted
				{
					// The Reason row is added only when the id is in
					// KesEncryptionBalloonsWithReason, and it always comes before FilePath. For
					// example, FILE_BLOCKED_CREATE gives Reason and FilePath, while
					// FILE_BLOCKED_ACCESS, which is not in the list, gives FilePath alone.
					var report = (FLEReport)notificationData;
					var additionalFieldsList = new List<AdditionalField>();
					if (KesEncryptionBalloonsWithReason.Contains(notificationId)) {
						additionalFieldsList.Add(FieldFactory("Reason", LocalizeEnum((ReasonType)report.ReasonType, "Reports_encryption_reason")));
					}
					additionalFieldsList.Add(FieldFactory("FilePath", report.FilePath));
					return additionalFieldsList;
				}
				case KesNotifications.KES_NOTIFY_ENCR_FILE_BLOCKED_CREATE_MSG:       //940. Process attempted to create a new archive with the Folder encryption component
				{
					// Archive-creation blocks read the same FLEReport class but skip the reason
					// check. They show the file path and the application path.
					var report = (FLEReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("FilePath", report.FilePath),
						FieldFactory("Application", report.ApplicationPath, isMultiline: true)
					};
				}
				case KesNotifications.KES_NOTIFY_ENCR_DRIVE_TERMINATED_MSG:       //950. FDE storage was encrypted; Administration Server
				case KesNotifications.KES_NOTIFY_ENCR_DRIVE_RESTOR_TERMINATED_MSG://951. Failed to return data and recover the FDE storage; Administration Server
				case KesNotifications.KES_NOTIFY_ENCR_DRIVE_ENCRYPTED_ADM_MSG:    // 952. FDE storage was encrypted; Managements console
				case KesNotifications.KES_NOTIFY_ENCR_DRIVE_RESTOR_TERMINATED_ADM_MSG://953. Failed to return data and recover the FDE storage; Managements console
				case KesNotifications.KES_NOTIFY_ENCR_TASK_FAILED:                //1301. FDE storage was not encrypted (Data encryption standalone), internal error.
				case KesNotifications.KES_NOTIFY_ENCR_PASS_IS_WRONG:              //1302. Failed to decrypt; Error with FDE password (Data encryption standalone, login)
				case KesNotifications.KES_NOTIFY_ENCR_RESTORE_DATA_DAMAGED:       //1303. Failed to decrypt; FDE storage is damaged (Data encryption standalone)
				case KesNotifications.KES_NOTIFY_ENCR_LOCKED_BY_FAILED_LOGIN_ATTEMPTS: //1304. Login to Daldario Endpoint Security blocked
				case KesNotifications.KES_NOTIFY_ENCR_AUTH_ERROR:                 //1305. Login is not completed: PBA authentication server error (Data encryption standalone)
				case KesNotifications.KES_NOTIFY_ENCR_BOOT_ERROR:                 //1306. Failed to start from network of external disk - fatal error
				case KesNotifications.KES_NOTIFY_ENCR_PBA_ERROR:                  //1307. PBA error
				{
					// Drive-level encryption errors follow the same reason rule. For example,
					// PBA_ERROR gives Reason, DeviceName and DeviceId, while TASK_FAILED gives
					// only the last two. The DeviceId row holds PhysicalDiskName.
					var report = (EncryptionBaseReport)notificationData;
					var additionalFieldsList = new List<AdditionalField>();
					if (KesEncryptionBalloonsWithReason.Contains(notificationId)) {
						additionalFieldsList.Add(FieldFactory("Reason", LocalizeEnum((ReasonType)report.ReasonType, "Reports_encryption_reason")));
					}
					additionalFieldsList.AddRange(new List<AdditionalField>
					{
						FieldFactory("DeviceName", report.DeviceName),
						FieldFactory("DeviceId", report.PhysicalDiskName, isMultiline: true),
					});
					return additionalFieldsList;
				}
				case KesNotifications.KES_NOTIFY_ENCR_REBOOT_REQUIRED:            //1330. Reboot to complete component uninstallation.
				case KesNotifications.KES_NOTIFY_ENCR_SIBLING_TASK_FAILED:        //1331. Encryption failed - Daldario Drive Encryption was not installed.
				case KesNotifications.KES_NOTIFY_ENCR_AUTH_ERROR_PBA:             //1332. Authentication error
				case KesNotifications.KES_NOTIFY_ENCR_BOOT_ERROR_PBA:             //1333. System startup error (PBA).
				case KesNotifications.KES_NOTIFY_ENCR_RECOVERY_WRONG_KEK:         //1334. Incorrect answer to a key renewal request.
				case KesNotifications.KES_NOTIFY_ENCR_CONTAINER_INACCESSIBLE:     //1337. Container inaccessible due to internal error
				case KesNotifications.KES_NOTIFY_ENCR_DECRYPTION_OR_RECOVERY_ABORTED://1338. Storage decryption or recovery aborted
				case KesNotifications.KES_NOTIFY_ENCR_STATISTICS_WARNING:         //1339. Disk state changed to "Not encrypted" externally
				{
					// Among these ids, only BOOT_ERROR_PBA and RECOVERY_WRONG_KEK are in the
					// reason list, so the others start with the PBALogin row. The event date row
					// is appended only when IsValid() accepts PBAEventDateTime.
					var report = (FDEReport)notificationData;
					var pbaEventDateTime = report.PBAEventDateTime;
					var additionalFieldsList = new List<AdditionalField>();
					if (KesEncryptionBalloonsWithReason.Contains(notificationId)) {
						additionalFieldsList.Add(FieldFactory("Reason", LocalizeEnum((ReasonType)report.ReasonType, "Reports_encryption_reason")));
					}
					additionalFieldsList.Add(FieldFactory("PBALogin", report.PBALogin));
					if (pbaEventDateTime.IsValid())
					{
						var dateTimeConverter = DateTimeConverterFactory(DateTimeConverterFormat.DateTime_Short);
						additionalFieldsList.Add(FieldFactory("PBAEventDate", dateTimeConverter.Convert(pbaEventDateTime).ProvideConstantStringValue(), true));
					}
					return additionalFieldsList;
				}
				case KesNotifications.KES_NOTIFY_ENCR_CLOUD_FAILED_LOGIN_ATTEMPTS: // 1312. Login attempts failed
				case KesNotifications.KES_NOTIFY_ENCR_FDE_AUTHENTICATION_NEEDED:   // 1340. FDE authentication required
				case KesNotifications.KES_NOTIFY_ENCR_KEY_DAMAGED:                //1342. KEY damaged error.
				{
					// These three ids always show Reason without consulting the list. The row is
					// multiline only for FDE_AUTHENTICATION_NEEDED.
					var report = (EncryptionBaseReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("Reason", LocalizeEnum((ReasonType)report.ReasonType, "Reports_encryption_reason"), isMultiline: notificationId == KesNotifications.KES_NOTIFY_ENCR_FDE_AUTHENTICATION_NEEDED)
					};
				}
				case KesNotifications.KES_NOTIFY_AAC_USAGE:         //501. Applications run
				{
					var report = (AACReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, messageFactory.CreateBlockMessageText(report), false, true)
					};
				}
				case KesNotifications.KES_NOTIFY_AAC_RULELESS:      //502. Execution of applications without rules
				{
					// Applications run without rules show just the rule name on one line. The
					// usage case above instead delegates to messageFactory.
					var report = (AACReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("RuleName", report.RuleName, isMultiline:false)
					};
				}
				case KesNotifications.KES_NOTIFY_CLOUD_CONTROL_GROUP_INSTALLED:     //2210. An application was installed to a trusted applications group
				case KesNotifications.KES_NOTIFY_CLOUD_CONTROL_GROUP_MOVED_ON: //2212. An application has been added to a trusted application group
				{
					// Application and URL cloud-control cases both show ServiceName and a
					// multiline GroupName, then the application name or the URL.
					var report = (CloudControlApplicationReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ServiceName", report.ServiceName),
						FieldFactory("GroupName", report.GroupName, true),
						FieldFactory("Application", report.Application.Name)
					};
				}
				case KesNotifications.KES_NOTIFY_CLOUD_CONTROL_URL_TRUSTED:     //2211. A URL has been marked as trusted
				case KesNotifications.KES_NOTIFY_CLOUD_CONTROL_URL_UNTRUSTED:     //2213. A URL has been marked as untrusted
				{
					var report = (CloudControlNetworkReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ServiceName", report.ServiceName),
						FieldFactory("GroupName", report.GroupName, true),
						FieldFactory("Url", report.Url)
					};
				}
				case KesNotifications.KES_NOTIFY_NETWORK_ISOLATION_START:     //2700. Network isolation started
				{
					// The untyped record goes straight to messageFactory, so no cast can fail
					// here. The stop case below shows fixed localized text instead.
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, messageFactory.CreateBlockMessageText(notificationData), false, true)
					};
				}
				case KesNotifications.KES_NOTIFY_NETWORK_ISOLATION_STOP:      //2701. Network isolation stopped
				{
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, Localize("NetworkIsolationStopped", KesBalloonsScope))
					};
				}
				case KesNotifications.KES_NOTIFY_PREVENTION_PROCESS_START_NOT_ALLOWED: // 2551. Process not allowed to start (Host intrusion prevention)
				case KesNotifications.KES_NOTIFY_PREVENTION_APPLICATION_BLOCKED:	//2553. Integrity monitoring
				case KesNotifications.KES_NOTIFY_PREVENTION_PROCESS_IS_BLOCKED:		//2559. Process blocked by Process monitor
					// These three prevention ids also pass the untyped record, sharing one block
					// message row.
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, messageFactory.CreateBlockMessageText(notificationData), false, true),
					};
				case KesNotifications.KES_NOTIFY_PREVENTION_FILE_IS_BLOCKED:		//2562. File access blocked (HIPS)
				case KesNotifications.KES_NOTIFY_PREVENTION_REGISTRY_KEY_IS_BLOCKED:	//2563. Registry access blocked
				{
					// Sco and Kl are boolean flags on the report, each shown as a localized yes/no
					// row next to the blocked file path.
					var report = (PreventionAccessBlockedReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("Object", report.FileInfo.FilePath, isMultiline:false),
						FieldFactory("IsObjectSco", LocalizeBooleanFlag(report.Sco), isMultiline:false),
						FieldFactory("IsObjectKl", LocalizeBooleanFlag(report.Kl), isMultiline:false)
					};
				}
				case KesNotifications.KES_NOTIFY_PREVENTION_PROCESS_START_IS_BLOCKED: // 2561. Process start blocked (HIPS)
				{
					// Process start blocks read PreventionProcessStartBlockedReport, the same
					// class the dropped-privilege case uses below, but here the image path is
					// shown under Object, with the two flags.
					var report = (PreventionProcessStartBlockedReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("Object", report.BlockedProcessInfo.ImagePath, isMultiline: false),
						FieldFactory("IsObjectSco", LocalizeBooleanFlag(report.Sco), isMultiline: false),
						FieldFactory("IsObjectKl", LocalizeBooleanFlag(report.Kl), isMultiline: false)
					};
				}
				case KesNotifications.KES_NOTIFY_PREVENTION_SERVICE_IS_BLOCKED:	//2554. Service blocked
				{
					var report = (PreventionObjectBlockedReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.FileInfo.FilePath, isMultiline:false),
					};
				}
				case KesNotifications.KES_NOTIFY_PREVENTION_SCRIPT_IS_BLOCKED:	//2560. Script blocked
				{
					var report = (PreventionScriptExecutionBlockedReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.FileInfo.FilePath, isMultiline:false),
					};
				}
				case KesNotifications.KES_NOTIFY_PREVENTION_DROPPED_CHILD_PROCESS_START: // 2552. Child process started by Drop privilege (Host intrusion prevention)
				{
					// The dropped-privilege child process shows the application name and the full
					// image path instead of the flag rows.
					var report = (PreventionProcessStartBlockedReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ApplicationName", report.ApplicationName, isMultiline: false),
						FieldFactory("ApplicationFullPath", report.BlockedProcessInfo.ImagePath, isMultiline: false),
					};
				}
				case KesNotifications.KES_NOTIFY_IOCSCAN_DANGER_DETECTED:        //2651. IoC scan detected danger level object
				{
					// Danger detections and scan start/completion use different report classes but
					// produce the same three rows: user name, localized user origin and task
					// description.
					var reportDanger = (IocScannerReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("User", reportDanger.User.Name),
						FieldFactory("UserType", LocalizeEnum((UserOrigin)reportDanger.User.Type, ReportLocFiles.ConnectorType), false),
						FieldFactory("TaskName", reportDanger.TaskDescription, false),
					};
				}		
				case KesNotifications.KES_NOTIFY_IOCSCAN_STARTED:                //2652. IoC scan task started
				case KesNotifications.KES_NOTIFY_IOCSCAN_COMPLETED:              //2653. IoC scan task completed
				{
					var report = (IocScannerProfileReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("User", report.User.Name),
						FieldFactory("UserType", LocalizeEnum((UserOrigin)report.User.Type, ReportLocFiles.ConnectorType), false),
						FieldFactory("TaskName", report.TaskDescription, false),
					};
				}								
				case KesNotifications.KES_NOTIFY_SANDBOX_OBJECT_QUARANTINE_FAIL:			//2603. Object not quarantined(Sandbox).
				{
					// The two hashes and the failure result are shown. LocalizeSystemError turns
					// the numeric Result into text from the Result localization file.
					var report = (SandboxObjectQuarantineFailReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("TaskName", report.TaskDescription, isMultiline:false),
						FieldFactory("ObjectPath", report.FilePath, isMultiline: false),
						FieldFactory("ObjectHash", report.Sha256FileHash, isMultiline: false),
						FieldFactory("ObjectHashMd5", report.Md5FileHash, isMultiline: false),
						FieldFactory("Error", LocalizeSystemError(report.Result), isMultiline: false)
					};
				}
				case KesNotifications.KES_NOTIFY_SANDBOX_REQUEST_REMOTE_FAILED:						//2606. 	
				{
					var report = (SandboxRequestReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("User", report.User.Name, isMultiline:false),
						FieldFactory("ObjectPath", report.ObjectInfo.Path, isMultiline:false)
					};
				}  
				case KesNotifications.KES_NOTIFY_SANDBOX_INTERNAL_REQUEST_ERROR:						
				{
					var report = (SandboxInternalErrorReport)notificationData;
					// The error code is localized with the "InternalErrorCode_" prefix from the
					// Prevention file, below the request URI and the description.
					return new List<AdditionalField>
					{
						FieldFactory("Url", report.RequestUri, isMultiline:false),
						FieldFactory("ResultDescription", report.Description, isMultiline:false),
						FieldFactory("ErrorReason", LocalizeEnum(report.ErrorCode, "InternalErrorCode_", ReportLocFiles.Prevention), isMultiline:false)
					};
				} 
				case KesNotifications.KES_NOTIFY_SANDBOX_USE_CACHED_RESULT:									//2608. using local result cache
				{
					var report = (SandboxResultByCacheReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("User", report.User.Name, isMultiline:false),
						FieldFactory("ObjectPath", report.ObjectInfo.Path, isMultiline:false),
						FieldFactory("Result", report.ScanResult, isMultiline:false)
					};
				} 
				case KesNotifications.KES_NOTIFY_SANDBOX_TASK_SUBMIT_WITH_FULL_DETONATION:					//2610.
				{
					var report = (SandboxTaskSubmitSucceededReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.ObjectInfo.Path, isMultiline:false)
					};
				} 
				case KesNotifications.KES_NOTIFY_SANDBOX_BUFFER_OVERFLOW:			//2611.
				{
					var report = (SandboxTaskSubmitFailedReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ResultDescription", report.Description, isMultiline:false)
					};
				} 
				case KesNotifications.KES_NOTIFY_SANDBOX_EXCEED_STORAGE_SIZE_LIMIT:			//2612. buffer overrun - with param
				{
					var report = (SandboxQueueSizeExceededReport)notificationData;
					// One converter formats both byte counts, so the limit and the current size
					// appear in the same unit style.
					NumberToBytesStringConverter converter = new NumberToBytesStringConverter();
					return new List<AdditionalField>
					{
						FieldFactory("StorageSizeLimit", converter.Convert(report.MultitaskStorageSizeLimit)),
						FieldFactory("StorageSize", converter.Convert(report.MultitaskStorageSize))
					};
				} 
				case KesNotifications.KES_NOTIFY_SANDBOX_NODE_NOT_AVAILABLE:			//2614.
				{
					var report = (SandboxNodeUnavailableReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("Url", report.RequestUri, isMultiline:false),
						FieldFactory("ResultDescription", report.Description, isMultiline:false)
					};
				} 
				case KesNotifications.KES_NOTIFY_SANDBOX_THREATS_DETECTED:					//2615.
				{
					// The verdict's type, danger and status are each cast to their own enum and
					// localized from a separate file, after the user, the path and the verdict
					// name.
					var report = (SandboxThreatsDetectedReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("User", report.User.Name, isMultiline:false),
						FieldFactory("ObjectPath", report.ObjectInfo.Path, isMultiline:false),
						FieldFactory("ResultName", report.VerdictInfo.Name, isMultiline:false),
						FieldFactory("ResultType", LocalizeEnum((AvDetectType)report.VerdictInfo.Type, ReportLocFiles.ThreatsInfo), isMultiline:false),
						FieldFactory("ResultThreatLevel", LocalizeEnum((DetectDanger)report.VerdictInfo.Danger, ReportLocFiles.DangerLevels), isMultiline:false),
						FieldFactory("ResultStatus", LocalizeEnum((DetectStatus)report.VerdictInfo.Status, ReportLocFiles.DetectStatuses), isMultiline:false),
						
					};
				} 
				case KesNotifications.KES_NOTIFY_SANDBOX_NO_THREATS_DETECTED:					//2616.
				{
					var report = (SandboxThreatsNotDetectedReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.ObjectInfo.Path, isMultiline:false)
					};
				} 
				case KesNotifications.KES_NOTIFY_SANDBOX_PROCESSING_ERROR:					//2617.
				{
					var report = (SandboxProcessingErrorReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.ObjectInfo.Path, isMultiline:false)
					};
				} 
				case KesNotifications.KES_NOTIFY_SANDBOX_SATURATION_ERROR:					//2618. 
				{
					var report = (SandboxSaturationErrorReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("Url", report.RequestUri, isMultiline:false),
						FieldFactory("ResultDescription", report.Description, isMultiline:false)
					};
				}                                                     
				// The EDR quarantine failure builds the same five rows as the sandbox quarantine
				// failure above, from its own report class.
				case KesNotifications.KES_NOTIFY_EDR_OBJECT_QUARANTINE_FAIL:						//2556.
				{
					var report = (EDRObjectQuarantineFailReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("TaskName", report.TaskDescription, isMultiline:false),
						FieldFactory("ObjectPath", report.FilePath, isMultiline: false),
						FieldFactory("ObjectHash", report.Sha256FileHash, isMultiline: false),
						FieldFactory("ObjectHashMd5", report.Md5FileHash, isMultiline: false),
						FieldFactory("Error", LocalizeSystemError(report.Result), isMultiline: false)
					};
				}
				case KesNotifications.KES_NOTIFY_SANDBOX_TASK_SUBMIT_WITH_CLOUD_CHECK_ONLY:					//2602.
				case KesNotifications.KES_NOTIFY_SANDBOX_TASK_SUBMIT_BAD_REPUTATION_ONLY:					//2604.
				case KesNotifications.KES_NOTIFY_SANDBOX_TASK_SUBMIT_WITH_LOCAL_CHECK_ONLY:					//2605.
				case KesNotifications.KES_NOTIFY_EDR_OBJECT_QUARANTINE:									//2555.
				case KesNotifications.KES_NOTIFY_EDR_OBJECT_DEQUARANTINE:								//2557.
				case KesNotifications.KES_NOTIFY_EDR_OBJECT_REMOVED_FROM_QUARANTINE:							//2558.
				{
					// Three sandbox submit ids and three EDR quarantine ids share
					// ObjectQuarantineReport and show task, path and both hashes, without a result
					// row.
					var report = (ObjectQuarantineReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("TaskName", report.TaskDescription, isMultiline:false),
						FieldFactory("ObjectPath", report.FilePath, isMultiline: false),
						FieldFactory("ObjectHash", report.Sha256FileHash, isMultiline: false),
						FieldFactory("ObjectHashMd5", report.Md5FileHash, isMultiline: false)
					};
				}
				case KesNotifications.KES_NOTIFY_OBJECT_QUARANTINE_DELETE_SUCCESS:                //347. QUARANTINE OBJECT IS SUCCESSFULLY DELETED
				{
					var report = (ObjectQuarantineDeleteSuccessReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.ObjectPath, isMultiline:false)
					};
				}

				case KesNotifications.KES_NOTIFY_OBJECT_QUARANTINE_DELETE_FAIL:                //348. QUARANTINE OBJECT DELETION FAILED
				{
					// Quarantine deletion and restore failures add an Error row from
					// LocalizeSystemError. The success cases stop at the path rows.
					var report = (ObjectQuarantineDeleteFailReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.ObjectPath, isMultiline:false),
						FieldFactory("Error", LocalizeSystemError(report.Result), isMultiline: false)
					};
				}
				
				case KesNotifications.KES_NOTIFY_OBJECT_QUARANTINE_MANUAL_RESTORE_SUCCESS:        //345. OBJECT MANUALLY RESTORED FROM QUARANTINE
				{
					var report = (ObjectQuarantineRestoreSuccessReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.ObjectPath, isMultiline:false),
						FieldFactory("ObjectRestorePath", report.ObjectRestorePath, isMultiline:false)
					};
				}

				case KesNotifications.KES_NOTIFY_OBJECT_QUARANTINE_MANUAL_RESTORE_FAIL:          //346. OBJECT MANUAL RESTORE FROM QUARANTINE FAILED
				{
					var report = (ObjectQuarantineRestoreFailReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.ObjectPath, isMultiline:false),
						FieldFactory("ObjectRestorePath", report.ObjectRestorePath, isMultiline:false),
						FieldFactory("Error", LocalizeSystemError(report.Result), isMultiline: false)
					};
				}
				case KesNotifications.KES_NOTIFY_KATA_KLNET_CONN_FAIL:			//2855. connection to global cloud is lost
				case KesNotifications.KES_NOTIFY_KATA_KLNET_WORKS:			//2856. connection to global cloud is OK
				case KesNotifications.KES_NOTIFY_KATA_NETWORK_STATE_CHANGED:		//2857. proxy is set but connection is OK
				case KesNotifications.KES_NOTIFY_KATA_KLNET_CONN_FAIL_WITH_PROXY:		//2854. connection to global cloud is lost via proxy
				{
					// An empty or null IpAddress leaves the list empty, so these connection-state
					// balloons can return no rows at all.
					var report = (ConnectionReport)notificationData;
					var additionalFieldsList = new List<AdditionalField>();
					if (!string.IsNullOrEmpty(report.IpAddress))
					{
						additionalFieldsList.Add(FieldFactory("IpAddress", report.IpAddress));
					}
					return additionalFieldsList;
				}
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_ENDED:							//1001. Updater task ended
				{
					var report = (UpdaterTaskReport)notificationData;
					var dateTimeConverter = DateTimeConverterFactory(DateTimeConverterFormat.DateTime_Short);
					var verdict = (UpdaterVerdict)report.Verdict;
					// When the verdict matches either file-list cancellation value, only the
					// localized Verdict row, from the VerdictsExtended file, is returned. Every
					// other verdict falls through to the object and bases-date rows.
					if (verdict.In(UpdaterVerdict.KLUPD_VERDICT_DOWNLOAD_CANCELLED_BY_FILE_LIST, UpdaterVerdict.KLUPD_VERDICT_UPDATE_CANCELLED_BY_FILE_LIST))
					{
						return new List<AdditionalField>
							{
								FieldFactory("Verdict", LocalizeEnum(verdict, ReportLocFiles.VerdictsExtended))
							};
					}
					return new List<AdditionalField>
						{
							FieldFactory("Object",report.ObjectPath),
							FieldFactory("BasesRevisionTime",report.ReleaseDate.IsValid() ? dateTimeConverter.Convert(report.ReleaseDate).ProvideConstantStringValue() : string.Empty)
						};
				}
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_BEGINS:                     //1002. Updater task begins
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_WAIT_TERMINATE:             //1003. Updater task waits for termination
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_INSTALLING:                 //1004. Installer response, wait seq terminate
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_POST_INSTALLING:            //1005. Installer exited, performing rollback
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_UPDATE_CANCELLED:           //1006. Update was canceled
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_UPDATE_PROHIBIT_UPDATE_APP: //1007. Updating app restricted
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_UPDATE_CANCELLED_FILESYSTEM://1011. Updater task was canceled due to fs version mismatch
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_UPDATE_CANCELLED_BY_FILELIST:// 1016. Update was canceled due to filelist file tampering
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_UPDATE_CANCELLED_APP_VERSION_MISMATCH:  // 1020. Update was canceled because update bundle application version mismatch
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_UPDATE_PROHIBIT_APP_DOWNGRADE:          // 1021. Update was canceled because update app downgrade disabled
				{
					// These updater states show the object path and the bases date only; the
					// failure group below also adds the localized error.
					var report = (UpdaterTaskReport)notificationData;
					var dateTimeConverter = DateTimeConverterFactory(DateTimeConverterFormat.DateTime_Short);
					return new List<AdditionalField>
					{
						FieldFactory("Object",report.ObjectPath),
						FieldFactory("BasesRevisionTime",report.ReleaseDate.IsValid() ? dateTimeConverter.Convert(report.ReleaseDate).ProvideConstantStringValue() : string.Empty),
					};
				}
					
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_CANCELLED:                  //1014. Updater task was canceled
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_FAILED:                     //1015. Updater task failed
				case KesNotifications.KES_NOTIFY_UPDATER_TASK_UPDATE_CANCELLED_INTEGRITY_CHECK_FAILED:  //1018. Update was canceled due to files tampering in system drive
				{
					// The Error code goes through LocalizeSystemError into the Result row, which
					// comes before the object and date rows.
					var report = (UpdaterTaskReport)notificationData;
					var dateTimeConverter = DateTimeConverterFactory(DateTimeConverterFormat.DateTime_Short);
					return new List<AdditionalField>
					{
						FieldFactory("Result",LocalizeSystemError(report.Error)),
						FieldFactory("Object",report.ObjectPath),
						FieldFactory("BasesRevisionTime",report.ReleaseDate.IsValid() ? dateTimeConverter.Convert(report.ReleaseDate).ProvideConstantStringValue() : string.Empty)
					};
				}
				case KesNotifications.KES_NOTIFY_MODULE_PACKAGE_INVALID:					//2151. Module package is corrupted
				case KesNotifications.KES_NOTIFY_MODULE_PACKAGE_EXPIRED:					//2152. Module package is expired
				case KesNotifications.KES_NOTIFY_MODULE_PACKAGE_VERSION_CONFLICT:				//2153. Version conflict
				case KesNotifications.KES_NOTIFY_MODULE_PACKAGE_MISSED:						//2154. Module package is missing
				case KesNotifications.KES_NOTIFY_MODULE_PACKAGE_DISABLED:					//2155. Module package is disabled
				case KesNotifications.KES_NOTIFY_MODULE_PACKAGE_LOADED_BY_SYSFOLDER:				//2156. Module package loaded from different source
				{
					// Module package problems read UpdaterTaskReport but show only ObjectPath.
					var report = (UpdaterTaskReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("Object",report.ObjectPath),
					};
				}
				case KesNotifications.KES_NOTIFY_APP_INTGRTY_MISMATCH:                    //2002. App integrity Informer - no badge
				{
					// The module's directory and name are shown as separate rows.
					var report = (IntegrityCheckReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.Module.Directory),
						FieldFactory("ObjectName", report.Module.Name),
					};
				}
				case KesNotifications.KES_NOTIFY_WIPE_OBJECT_DELETION_CANCELLED:                //2251. File deletion aborted
				{
					var report = (WipeObjectDeletionReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.ObjectName),
					};
				}
				case KesNotifications.KES_NOTIFY_WIPE_OBJECT_DELETION_FAILED:                //2252. Files could not be deleted
				{
					var report = (WipeObjectDeletionReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("ObjectPath", report.ObjectName),
						FieldFactory("Result", LocalizeSystemError(report.OperationResult)),
					};
				}
				case KesNotifications.KES_NOTIFY_WIPE_OBJECT_DELETION_COMPLETE:              //2253.
				{
					// The three counters are turned into text with ToString and shown unlabeled
					// beyond their field names.
					var report = (WipeStatisticsReport)notificationData;
					return new List<AdditionalField>
					{
						FieldFactory("TotalProcessed", report.TotalProcessed.ToString()),
						FieldFactory("TotalDeleted", report.TotalDeleted.ToString()),
						FieldFactory("TotalFailedToDelete", report.TotalFailedToDelete.ToString()),
					};
				}
				case KesNotifications.KES_NOTIFY_FIREWALL_THREAT_DETECTED:                  //601. Threat was detected
				case KesNotifications.KES_NOTIFY_FIREWALL_BAD_STATUS:                       //602. Bad firewall status
				{
					// Firewall rows start with the application data, then protocol, status, user
					// and rule. The protocol type is localized by its ToString name with the
					// "Protocol_" prefix.
					var report = (FirewallReport)notificationData;
					var additionalFieldsList = new List<AdditionalField>();
					AddApplicationData(report.Application, additionalFieldsList);
					additionalFieldsList.Add(FieldFactory("Protocol", LocalizeEnum(report.Protocol.Type.ToString(), "Protocol_", "Reports_protocol")));
					additionalFieldsList.Add(FieldFactory("Status", LocalizeEnum(report.Status, "FirewallStatus_", "Reports_firewall_params")));
					additionalFieldsList.Add(FieldFactory("User", report.User.Name));
					additionalFieldsList.Add(FieldFactory("Rule", report.Rule));
					return additionalFieldsList;
				}
				case KesNotifications.KES_NOTIFY_IDS_ATTACK_DETECTED:                       //651. Attack detected
				{
					// The report counts as banned only when Verdict equals expectedVerdict. For
					// example, Verdict 33 with Banned true gives the ban text, the description and
					// nothing more. Verdict 5 gives an empty first row, the description and a
					// localized verdict row.
					const uint expectedVerdict = 33; //Detected verdict.
					var report = Guard.EnsureArgumentIsInstanceOfType<IdsReportBase>(notificationData);
					var ipBanned = report.Verdict == expectedVerdict;

					var additionalFieldsListGeneric = new List<AdditionalField>
					{
						report.Banned && ipBanned
							? FieldFactory(string.Empty, Localize("Ids_IpBanned", KesBalloonsScope))
							: FieldFactory(string.Empty, string.Empty),
						FieldFactory("Description", report.AttackDescription, true)
					};					
					if (!ipBanned)
					{
						additionalFieldsListGeneric.Add(AddLocalizedVerdict(report.Verdict));
					}
					return additionalFieldsListGeneric;
				}
				case KesNotifications.KES_NOTIFY_KES_LOG_INSPECTOR_DETECTED:
				case KesNotifications.KES_NOTIFY_KES_LOG_INSPECTOR_START_AGREGATION:
				case KesNotifications.KES_NOTIFY_KES_LOG_INSPECTOR_END_AGREGATION:
				{
					// The rule name comes from whichever of the three log inspector report types
					// the record is. Any other type yields an empty name instead of throwing.
					var ruleName = notificationData switch
					{
						DetectedCustomReport detectedCustomReport => detectedCustomReport.RuleName,
						CustomReportsAgregationStartReport startAgregationReport => startAgregationReport.RuleName,
						CustomReportsAgregationEndReport endAgregationReport => endAgregationReport.RuleName,
						_ => string.Empty
					};

					return new List<AdditionalField>
					{
						FieldFactory("RuleName", ruleName, false)
					};
				}
				case KesNotifications.KES_NOTIFY_INCOMPATIBILTY_APP_FOUND: // 4051. AV Detected incompatibility issues control with thrid party application
				{
						// The localization key is the enum member name produced by ToString, so
						// renaming the enum member changes the key that is looked up.
						return new List<AdditionalField>
						{
							FieldFactory(string.Empty, Localize(notificationId.ToString(), KesBalloonsScope))
						};
				}
				case KesNotifications.KES_NOTIFY_MIGRATION_KART_INSTALL_FAILED: // 4050. Error installing KAV 20
				{
					var report = (KartInstallFailedReport)notificationData;
					// Result is cast to ResultCode and localized from the Migration file as one
					// unnamed row.
					var result = (ResultCode)report.Result;
					return new List<AdditionalField>
					{
						FieldFactory(string.Empty, LocalizeEnum(result,"Migration"))
					};
				}
				// Ids without a case, including undefined numbers, produce no rows.
				default:
					return Enumerable.Empty<AdditionalField>();
			}
		}

		/// <summary>
		/// Wraps LocalizeError with the Result localization file, which the quarantine, sandbox,
		/// EDR, updater and wipe cases use to turn numeric error codes into text.
		/// </summary>
		private static string LocalizeSystemError(int error) {
			return LocalizeError(error, ReportLocFileProvider.GetReportLocFile(ReportLocFiles.Result));
		}

		/// <summary>
		/// Maps each ContentCategory value to the WebControl ContentCategory member whose name,
		/// prefixed with "ContentCategory_", serves as the localization key in the web control
		/// case. It holds 31 pairs and is built once, when the type is initialized. A duplicate key
		/// would make that initialization throw, and a category left out makes the web control case
		/// throw when it meets that category.
		/// </summary>
		static readonly Dictionary<ContentCategory, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory> NativeCcToUiCcMap = new Dictionary<ContentCategory, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory>
		{
			{ContentCategory.Adult, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.ADULT},
			{ContentCategory.Gambling, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.GAMBLING},
			{ContentCategory.Internetservice, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.INTERNET},
			{ContentCategory.Violence, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.KILLS},
			{ContentCategory.Search, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.SEARCH_ENGINE},
			{ContentCategory.Social, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.SOCIAL_NETWORK},
			{ContentCategory.Mail, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.WEBMAIL},
			{ContentCategory.Porn, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.PORNOGRAPHY},
			{ContentCategory.Vulgar, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.COARSE_LANGUAGE},
			{ContentCategory.Violent, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.BLOODSHED},
			{ContentCategory.Erotism, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.EROTICS},
			{ContentCategory.Highrisk, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.WEAPON},
			{ContentCategory.Riskyfiles, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.FILE_DOWNLOADS},
			{ContentCategory.Orientationsexnontradition, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.SEX_ORI},
			{ContentCategory.Dating, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.DATING},
			{ContentCategory.Offensivelang, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.DEPRECIATORY},
			{ContentCategory.Suicideeuthanasia, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.SUICIDE},
			{ContentCategory.Hate, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.HATE},
			{ContentCategory.Color, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.COLOR},
			{ContentCategory.Sects, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.SECTS},
			{ContentCategory.Drugs, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.DRUGS},
			{ContentCategory.Onlinegame, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.ONLINE_GAMES},
			{ContentCategory.Stream, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.STREAMING},
			{ContentCategory.Alcohol, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.ALCOHOL},
			{ContentCategory.Tobacco, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.TOBACCO},
			{ContentCategory.Religion, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.RELIGION},
			{ContentCategory.News, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.NEWS_MEDIA},
			{ContentCategory.Shopping, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.ECOMMERCE},
			{ContentCategory.Jobsearch, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.JOB_SEARCH},
			{ContentCategory.Software, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.SOFTWARE},
			{ContentCategory.Anonymizers, NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.ANONYMIZERS},
		};

		/// <summary>
		/// Read only by the Contains checks in the FLEReport, EncryptionBaseReport and FDEReport
		/// sections. Adding an id changes the output only when that id is also a case label of one
		/// of those sections. The lookup is a linear scan of this list.
		/// </summary>
		static readonly List<KesNotifications> KesEncryptionBalloonsWithReason = new List<KesNotifications> {
			KesNotifications.KES_NOTIFY_ENCR_FILE_BLOCKED_CREATE,
			KesNotifications.KES_NOTIFY_ENCR_FILE_BLOCKED_RENAME,
			KesNotifications.KES_NOTIFY_ENCR_FILE_NOT_ENCRYPTED_CREATE,
			KesNotifications.KES_NOTIFY_ENCR_FILE_NOT_ENCRYPTED_FLASH,
			KesNotifications.KES_NOTIFY_ENCR_FILE_NOT_ENCRYPTED_RENAME,
			KesNotifications.KES_NOTIFY_ENCR_DRIVE_RESTOR_TERMINATED_MSG,
			KesNotifications.KES_NOTIFY_ENCR_DRIVE_RESTOR_TERMINATED_ADM_MSG,
			KesNotifications.KES_NOTIFY_ENCR_FILE_HAS_TO_BE_ENCRYPTED,
			KesNotifications.KES_NOTIFY_ENCR_CLOUD_AUTH_ERROR,
			KesNotifications.KES_NOTIFY_ENCR_PBA_ERROR,
			KesNotifications.KES_NOTIFY_ENCR_AUTH_ERROR,
			KesNotifications.KES_NOTIFY_ENCR_RESTORE_DATA_DAMAGED,
			KesNotifications.KES_NOTIFY_ENCR_FDE_AUTHENTICATION_NEEDED,
			KesNotifications.KES_NOTIFY_ENCR_CLOUD_FAILED_LOGIN_ATTEMPTS,
			KesNotifications.KES_NOTIFY_ENCR_BOOT_ERROR_PBA,
			KesNotifications.KES_NOTIFY_ENCR_RECOVERY_WRONG_KEK,
			KesNotifications.KES_NOTIFY_ENCR_KEY_DAMAGED,
			KesNotifications.KES_NOTIFY_ENCR_KEY_RECOVERY_FAILED,
		};
	}
}
