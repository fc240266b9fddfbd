/*
 * Turns report records from device control, adaptive anomalies control, application control, web
 * control, network isolation, prevention and HTTP connection breaking into user-facing text. There
 * are two kinds of output: a full Message (subject, body, recipient) used to complain to an
 * administrator, or just the body of a block notification. Both public entry points pick a private
 * overload by the record's runtime type. Each overload gets a MessageBuilder with a template,
 * fills its %NAME% macros from the report, and builds. Templates and recipients come from settings
 * read through the injected settings manager on every call, or from fixed localized strings; an
 * empty configured template falls back to a localized default.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorveVia.Kes.UI.Services;
using NorveVia.Kis.UI.Claim;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Cf.Engines;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.AdaptiveAnomaliesControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.DeviceControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.EnterpriseApplicationControl;
using NorveVia.Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using NorveVia.Platform.NativeInterop.Eka.TrafficProcessing.TrafficMonitor;
using NorveVia.Platform.NativeInterop.Eka.WebControl.Manageability;
using NorveVia.Platform.NativeInterop.Enums.KesSpecific.DeviceControl;
using NorveVia.Platform.UI.Shell.Services;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Framework;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Extensions.DateTimes;
using NorveVia.UI.Framework.Guards;
using ContentCategory = NorveVia.Platform.NativeInterop.Eka.Cf.Engines.ContentCategory;
using DeviceAccessReport = NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting.DeviceAccessReport;

namespace NorveVia.Kes.UI.Claim.Services
{
    /// <summary>
    /// Keeps no state except the settings manager, so repeated calls with the same settings and
    /// report give the same text, apart from the machine name and local time zone.
    /// </summary>
    public sealed class MessageFactory : IMessageFactory
    {
        /// <summary>
        /// The settings manager is checked by the guard before it is stored, because every
        /// settings-based builder below dereferences it without further checks.
        /// </summary>
        public MessageFactory(IKesSettingsManager settingsManager)
        {
            Guard.ArgumentIsNotNull(settingsManager);

            _settingsManager = settingsManager;
        }

        /// <summary>
        /// Only device, wireless, bus, AAC, EAC and web control records can produce a full
        /// complaint message. Any other type, and a null record (type patterns do not match null,
        /// so it reaches the discard arm), throws UnexpectedValueException.
        /// </summary>
        public Message CreateMessage(ReportRecord record)
        {
            return record switch
            {
                DeviceAccessReport deviceRecord => CreateMessage(deviceRecord),
                WirelessAccessReport wirelessRecord => CreateMessage(wirelessRecord),
                BusAccessReport busRecord => CreateMessage(busRecord),
                AACReport aacRecord => CreateMessage(aacRecord),
                EACReport eacRecord => CreateMessage(eacRecord),
                WebControlReport webRecord => CreateMessage(webRecord),
                _ => throw new UnexpectedValueException(record)
            };
        }

        /// <summary>
        /// Covers eleven record types and returns only the built Body. Web control records are not
        /// handled here and throw, as does a null record.
        /// </summary>
        public string CreateBlockMessageText(ReportRecord record)
        {
            return record switch
            {
                DeviceAccessReport deviceRecord => CreateBlockMessageText(deviceRecord),
                WirelessAccessReport wirelessRecord => CreateBlockMessageText(wirelessRecord),
                BusAccessReport busRecord => CreateBlockMessageText(busRecord),
                AACReport aacRecord => CreateBlockMessageText(aacRecord),
                EACReport eacRecord => CreateBlockMessageText(eacRecord),
                NetworkIsolationReport networkIsolationReport => CreateBlockMessageText(networkIsolationReport),
                PreventionObjectBlockedReport preventionObjectRecord => CreateBlockMessageText(preventionObjectRecord),
                PreventionScriptExecutionBlockedReport preventionScriptExecutionBlocked => CreateBlockMessageText(preventionScriptExecutionBlocked),
                PreventionProcessStartBlockedReport preventionProcessStartBlocked => CreateBlockMessageText(preventionProcessStartBlocked),
                PreventionProfileReport preventionProfileReport => CreateBlockMessageText(preventionProfileReport),
                HttpConnectionBreakingReport httpConnectionReport => CreateBlockMessageText(httpConnectionReport),
                _ => throw new UnexpectedValueException(record)
            };
        }

        /// <summary>
        /// The complaint builder carries the subject, template and recipient from Device Control
        /// settings plus the report. The macro values are the same ones the block text uses.
        /// </summary>
        private Message CreateMessage(DeviceAccessReport report)
        {
            MessageBuilder builder = CreateDeviceControlMessageBuilder(report);
            AddDeviceControlMacroValues(builder, report);

            return builder.BuildMessage();
        }

        /// <summary>
        /// The block builder has an empty subject and recipient, so only the Body of the built
        /// message is meaningful and returned.
        /// </summary>
        private string CreateBlockMessageText(DeviceAccessReport report)
        {
            MessageBuilder builder = CreateDeviceControlBlockMessageBuilder();
            AddDeviceControlMacroValues(builder, report);

            return builder.BuildMessage().Body;
        }

        /// <summary>
        /// Wireless records reuse the device-control builders. The shared macro routine passes no
        /// user, because this overload fills %USER_NAME% with null.
        /// </summary>
        private Message CreateMessage(WirelessAccessReport report)
        {
            MessageBuilder builder = CreateDeviceControlMessageBuilder(report);
            AddDeviceControlMacroValues(builder, report);

            return builder.BuildMessage();
        }

        private string CreateBlockMessageText(WirelessAccessReport report)
        {
            MessageBuilder builder = CreateDeviceControlBlockMessageBuilder();
            AddDeviceControlMacroValues(builder, report);

            return builder.BuildMessage().Body;
        }

        /// <summary>
        /// Bus records have no Device object, so the shared macro routine assembles one from the
        /// flat device fields of the report.
        /// </summary>
        private Message CreateMessage(BusAccessReport report)
        {
            MessageBuilder builder = CreateDeviceControlMessageBuilder(report);
            AddDeviceControlMacroValues(builder, report);

            return builder.BuildMessage();
        }

        private string CreateBlockMessageText(BusAccessReport report)
        {
            MessageBuilder builder = CreateDeviceControlBlockMessageBuilder();
            AddDeviceControlMacroValues(builder, report);

            return builder.BuildMessage().Body;
        }

        /// <summary>
        /// Adaptive anomalies control messages take their subject, body and recipient from the AAC
        /// MessageTemplates settings.
        /// </summary>
        private Message CreateMessage(AACReport report)
        {
            MessageBuilder builder = CreateAACMessageBuilder(report);
            AddAdaptiveAnomaliesControlMacroValues(builder, report);

            return builder.BuildMessage();
        }

        private string CreateBlockMessageText(AACReport report)
        {
            MessageBuilder builder = CreateAACBlockMessageBuilder();
            AddAdaptiveAnomaliesControlMacroValues(builder, report);

            return builder.BuildMessage().Body;
        }

        /// <summary>
        /// Application control messages take their templates from the EAC MessageTemplates
        /// settings. The rule name is resolved by GetEacRuleName.
        /// </summary>
        private Message CreateMessage(EACReport report)
        {
            MessageBuilder builder = CreateEACMessageBuilder(report);
            AddEnterpriseApplicationControlMacroValues(builder, report);

            return builder.BuildMessage();
        }

        private string CreateBlockMessageText(EACReport report)
        {
            MessageBuilder builder = CreateEACBlockMessageBuilder();
            AddEnterpriseApplicationControlMacroValues(builder, report);

            return builder.BuildMessage().Body;
        }

        /// <summary>
        /// Web control macros are added inline rather than through a shared routine, because there
        /// is no matching block-text overload. No %COMPUTER_NAME% is set for this report kind.
        /// </summary>
        private Message CreateMessage(WebControlReport report)
        {
            MessageBuilder builder = CreateWebControlMessageBuilder(report);

            // An empty or null rule name is shown as the localized "DefaultRule" text from the
            // WebControl scope.
            AddRuleMacro(builder, string.IsNullOrEmpty(report.Rule.Name) ? Localize("DefaultRule", WcScope) : report.Rule.Name);
            AddUserMacro(builder, report.User);
            AddContentCategoryList(builder, report.Rule.ContentCategories);
            AddTypeCategoryList(builder, report.Rule.DataTypeCategories);
            AddCanonicRequestUrl(builder, report.RequestedPage);
            AddTimeMacro(builder, report.Timestamp);

            return builder.BuildMessage();
        }

        /// <summary>
        /// Network isolation text always uses a fixed localized template; no setting can override
        /// it.
        /// </summary>
        private string CreateBlockMessageText(NetworkIsolationReport report)
        {
            MessageBuilder builder = CreateNetworkIsolationMessageBuilder(report);
            AddNetwrokIsolationReportMacroValues(builder, report);

            return builder.BuildMessage().Body;
        }

        private string CreateBlockMessageText(PreventionObjectBlockedReport report)
        {
            MessageBuilder builder = CreatePreventionObjectBlockedMessageBuilder(report);
            AddPreventionObjectReportMacroValue(builder, report);

            return builder.BuildMessage().Body;
        }

        private string CreateBlockMessageText(PreventionScriptExecutionBlockedReport report)
        {
            MessageBuilder builder = CreatePreventionScriptExecutionBlockedMessageBuilder(report);
            AddPreventionScriptExecutionBlockedMacroValue(builder, report);

            return builder.BuildMessage().Body;
        }

        private string CreateBlockMessageText(PreventionProcessStartBlockedReport report)
        {
            MessageBuilder builder = CreatePreventionProcessStartedBlockedMessageBuilder(report);
            AddPreventionProcessStartedReportMacroValue(builder, report);

            return builder.BuildMessage().Body;
        }

        /// <summary>
        /// Profile prevention reports produce no block text. An empty string is returned without
        /// building anything.
        /// </summary>
        private string CreateBlockMessageText(PreventionProfileReport report)
        {
            return string.Empty;
        }

        /// <summary>
        /// The text is built from two templates. The first part is chosen by the proxy flag and
        /// filled with the address and protocol. The second part carries the URL and is appended
        /// only when the report has a URL.
        /// </summary>
        private string CreateBlockMessageText(HttpConnectionBreakingReport report)
        {
            // The raw protocol value is cast to ProtocolType so that its member name can be shown.
            var protocol = (ProtocolType)report.Protocol;
            // The address type, the IPv4 value and the two IPv6 halves are cast to the signed
            // widths the converter takes. The converted address's ToString fills %IPADDRESS%.
            MessageBuilder builder1 = CreateHttpConnectionBrokenMessageBuilder(report)
                .AddMacro("%IPADDRESS%", NorveVia.UI.Common.IpAddressConverter.ConvertToIpAddress(
                    (int)report.Address.Type,
                    (int)report.Address.Ipv4,
                    (long)report.Address.Ipv6.High,
                    (long)report.Address.Ipv6.Low).ToString()
                )
                .AddMacro("%PROTOCOL%", protocol == ProtocolType.ArbitraryHttp ? protocol.ToString() : protocol.ToString().ToUpperInvariant());

            // builder2 is always created and filled, even when its output is thrown away for an
            // empty URL.
            MessageBuilder builder2 = CreateHttpConnectionBrokenMessageBuilderPart2(report)
                .AddMacro("%URL%", report.Url);

            // The two bodies are joined with no separator, so any spacing between them has to come
            // from the templates themselves.
            return builder1.BuildMessage().Body + (!string.IsNullOrEmpty(report.Url) ? builder2.BuildMessage().Body : string.Empty);
        }

        /// <summary>
        /// Device reports fill the user, device and device-type macros. %BUS_NAME% is set to null
        /// here; it only gets a value for bus reports.
        /// </summary>
        private void AddDeviceControlMacroValues(MessageBuilder builder, DeviceAccessReport report)
        {
            AddTimeMacro(builder, report.Timestamp);
            AddComputerMacro(builder);
            AddUserMacro(builder, report.User);
            AddDeviceMacro(builder, report.Device);
            // The native device type is cast through int to tDcDeviceType, so the numeric values
            // of the two enums must line up. That member's name is then looked up as a key in the
            // Reports_dc_params scope.
            AddDeviceTypeMacro(builder, Localize((tDcDeviceType)(int)report.Device.Type, DeviceParametersScope));
            AddOperationMacro(builder, report.Result);
            AddBusName(builder, null);
        }

        private void AddDeviceControlMacroValues(MessageBuilder builder, WirelessAccessReport report)
        {
            AddTimeMacro(builder, report.Timestamp);
            AddComputerMacro(builder);
            // Wireless reports supply no user, so %USER_NAME% is passed null.
            AddUserMacro(builder, null);
            AddDeviceMacro(builder, report.Device);
            AddDeviceTypeMacro(builder, Localize((tDcDeviceType)(int)report.Device.Type, DeviceParametersScope));
            AddOperationMacro(builder, report.Result);
            AddBusName(builder, null);
        }

        private void AddDeviceControlMacroValues(MessageBuilder builder, BusAccessReport report)
        {
            // The localized bus type is computed once because it fills both %DEVICE_TYPE% and
            // %BUS_NAME%.
            var busTypeStr = Localize((tDcBusType)(int)report.Bus, DeviceParametersScope);

            AddTimeMacro(builder, report.Timestamp);
            AddComputerMacro(builder);
            AddUserMacro(builder, report.User);
            AddDeviceTypeMacro(builder, busTypeStr);
            AddOperationMacro(builder, report.Result);
            AddBusName(builder, busTypeStr);

            // A Device is assembled from the report's DeviceId, DeviceName and DeviceVidPid so
            // that AddDeviceMacro can fill the three device macros the same way as for other
            // device reports.
            var device = new Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Device
            {
                Id = report.DeviceId,
                Name = report.DeviceName,
                VidPid = report.DeviceVidPid
            };
            AddDeviceMacro(builder, device);
        }

        /// <summary>
        /// Fills rule, time, user and computer macros, plus a SHA-256 hash and a path for each of
        /// four objects: target object, target process, source object and source process.
        /// </summary>
        private void AddAdaptiveAnomaliesControlMacroValues(MessageBuilder builder, AACReport report)
        {
            AddRuleMacro(builder, report.RuleName);
            // Unlike the other report kinds, the AAC timestamp is converted to local time here,
            // before AddTimeMacro applies its own conversion.
            AddTimeMacro(builder, report.Timestamp.ToLocalTime());
            AddUserMacro(builder, report.User);
            AddComputerMacro(builder);
            AddTargetObjectHash(builder, report.TargetObjectSha256);
            AddTargetObjectPath(builder, report.TargetObjectPath);
            AddTargetProcessHash(builder, report.TargetProcessSha256);
            AddTargetProcessPath(builder, report.TargetProcessPath);
            AddSourceObjectFileHash(builder, report.SourceObjectSha256);
            AddSourceObjectFilePath(builder, report.SourceObjectPath);
            AddFileHashSourceProccess(builder, report.SourceProcessSha256);
            AddFilePathSourceProccess(builder, report.SourceProcessPath);
        }

        /// <summary>
        /// Fills application-control macros from the report's object, category, certificate, rule
        /// and timestamp. The complaint email address comes from current settings.
        /// </summary>
        private void AddEnterpriseApplicationControlMacroValues(MessageBuilder builder, EACReport report)
        {
            AddRuleMacro(builder, GetEacRuleName(report));
            AddUserMacro(builder, report.User);
            AddComputerMacro(builder);
            AddFileNameMacro(builder, report.Object.FileName);
            // Only the directory part goes into %FILE_PATH%. For example, C:\Apps\tool.exe gives
            // C:\Apps. Path.GetDirectoryName returns null for a root path or a null input.
            AddFilePathMacro(builder, Path.GetDirectoryName(report.Object.FilePath));
            AddKLCategoryMacro(builder, report.KlCategory.Name);
            AddFileVersionMacro(builder, report.Object.FileVersion);
            AddOriginalFileNameMacro(builder, report.Object.OriginalFileName);
            AddFilePublisherMacro(builder, report.Object.VendorName);
            AddFileProductNameMacro(builder, report.Object.ProductName);
            AddProductVersionMacro(builder, report.Object.ProductVersion);
            AddFileHashMacro(builder, report.Object.FileHash);
            AddCertificateIssuerMacro(builder, report.Certificate.CertificateIssuer);
            AddCertificateSubjectMacro(builder, report.Certificate.CertificateSubject);
            AddCertificateThumbprintMacro(builder, report.Certificate.CertificateThumbprint);
            AddTimeMacro(builder, report.Timestamp);
            AddEacComplainEmailMacro(builder);
        }

        /// <summary>
        /// Network isolation text only needs the computer name and the time.
        /// </summary>
        private void AddNetwrokIsolationReportMacroValues(MessageBuilder builder, NetworkIsolationReport report)
        {
            AddComputerMacro(builder);
            AddTimeMacro(builder, report.Timestamp);
        }

        /// <summary>
        /// Prevention block text names the user, the blocked file's path and the image path of the
        /// process involved.
        /// </summary>
        private void AddPreventionObjectReportMacroValue(MessageBuilder builder, PreventionObjectBlockedReport report)
        {
            AddUserMacro(builder, report.User);
            AddFilePathMacro(builder, report.FileInfo.FilePath);
            AddTargetProcessPath(builder, report.ProcessInfo.ImagePath);
        }

        private void AddPreventionScriptExecutionBlockedMacroValue(MessageBuilder builder, PreventionScriptExecutionBlockedReport report)
        {
            AddUserMacro(builder, report.User);
            AddFilePathMacro(builder, report.FileInfo.FilePath);
            AddTargetProcessPath(builder, report.ProcessInfo.ImagePath);
        }

        /// <summary>
        /// The blocked process's image path fills both %FILE_NAME% and %FILE_PATH_TARGETPROCESS%.
        /// </summary>
        private void AddPreventionProcessStartedReportMacroValue(MessageBuilder builder, PreventionProcessStartBlockedReport report)
        {
            AddUserMacro(builder, report.User);
            AddFileNameMacro(builder, report.BlockedProcessInfo.ImagePath);
            AddTargetProcessPath(builder, report.BlockedProcessInfo.ImagePath);
        }

        /// <summary>
        /// The proxy flag picks between the two localized templates in the Kes_Balloons scope. This
        /// builder uses the constructor overload that takes no default macro value.
        /// </summary>
        private MessageBuilder CreateHttpConnectionBrokenMessageBuilder(HttpConnectionBreakingReport report)
        {
            var messageTemplate = Localize(report.Proxy
                ? "HttpConnectionBrokenResultWithProxy"
                : "HttpConnectionBrokenResultWithoutProxy", KesBalloon);
            return new MessageBuilder(string.Empty, messageTemplate, string.Empty, report);
        }

        /// <summary>
        /// Takes any EkaStruct because the additional-URL template is the same for every caller.
        /// The URL macro is added by the caller.
        /// </summary>
        private MessageBuilder CreateHttpConnectionBrokenMessageBuilderPart2(Platform.NativeInterop.Details.EkaStruct report)
        {
            var messageTemplate = Localize("HttpConnectionBrokenResultAdditional", KesBalloon);
            return new MessageBuilder(string.Empty, messageTemplate, string.Empty, report);
        }

        /// <summary>
        /// A non-empty custom category name is used as is. Otherwise the key is built from the
        /// SpecificCategory value's name: a value named X looks up "EacRuleSpecificCategory_X" in
        /// the Reports_eac_params scope.
        /// </summary>
        private static string GetEacRuleName(EACReport report)
        {
            return string.IsNullOrEmpty(report.Rule.CustomCategoryName) 
                ? LocalizedResourcesProvider.GetResourceStringWithParam($"EacRuleSpecificCategory_{report.Rule.SpecificCategory}", "Reports_eac_params") 
                : report.Rule.CustomCategoryName;
        }

        /// <summary>
        /// Each of these helpers writes exactly one placeholder. The token text, including the
        /// percent signs, has to match the template spelling exactly, or the macro is never
        /// substituted.
        /// </summary>
        private void AddSourceObjectFilePath(MessageBuilder builder, string sourceObjectFilePath)
        {
            builder.AddMacro("%FILE_PATH_SOURCEOBJECT%", sourceObjectFilePath);
        }

        private void AddSourceObjectFileHash(MessageBuilder builder, string sourceObjectFileHash)
        {
            builder.AddMacro("%FILE_HASH_SOURCEOBJECT%", sourceObjectFileHash);
        }

        private void AddTargetProcessPath(MessageBuilder builder, string targetProccessPath)
        {
            builder.AddMacro("%FILE_PATH_TARGETPROCESS%", targetProccessPath);
        }

        private void AddTargetProcessHash(MessageBuilder builder, string targetProccessHash)
        {
            builder.AddMacro("%FILE_HASH_TARGETPROCESS%", targetProccessHash);
        }

        private void AddTargetObjectPath(MessageBuilder builder, string targetObjectPath)
        {
            builder.AddMacro("%FILE_PATH_TARGETOBJECT%", targetObjectPath);
        }

        private void AddTargetObjectHash(MessageBuilder builder, string targetObjectHash)
        {
            builder.AddMacro("%FILE_HASH_TARGETOBJECT%", targetObjectHash);
        }

        private void AddFilePathSourceProccess(MessageBuilder builder, string sourceProcessPath)
        {
            builder.AddMacro("%FILE_PATH_SOURCEPROCESS%", sourceProcessPath);
        }

        private void AddFileHashSourceProccess(MessageBuilder builder, string sourceProcessHash)
        {
            builder.AddMacro("%FILE_HASH_SOURCEPROCESS%", sourceProcessHash);
        }

        /// <summary>
        /// The computer name always comes from the local machine's Environment.MachineName, never
        /// from the report.
        /// </summary>
        private void AddComputerMacro(MessageBuilder builder)
        {
            builder.AddMacro("%COMPUTER_NAME%", System.Environment.MachineName);
        }

        private void AddDeviceTypeMacro(MessageBuilder builder, string deviceType)
        {
            builder.AddMacro("%DEVICE_TYPE%", deviceType);
        }

        /// <summary>
        /// A null device passes null for all three device macros.
        /// </summary>
        private void AddDeviceMacro(MessageBuilder builder, Platform.NativeInterop.Eka.Product.Subsystem.Reporting.Device? device)
        {
            builder.AddMacro("%DEVICE_NAME%", device?.Name);
            builder.AddMacro("%DEVICE_ID%", device?.Id);
            builder.AddMacro("%DEVICE_VIDPID%", device?.VidPid);
        }

        /// <summary>
        /// The operation is cast through int to tDcOperation. Its member name is the localization
        /// key in the device parameters scope.
        /// </summary>
        private void AddOperationMacro(MessageBuilder builder, ResultDC result)
        {
            builder.AddMacro("%OPERATION%", Localize((tDcOperation)(int)result.Operation, DeviceParametersScope));
        }

        /// <summary>
        /// A null user, as wireless reports pass, gives a null %USER_NAME% value.
        /// </summary>
        private void AddUserMacro(MessageBuilder builder, Platform.NativeInterop.Eka.Product.Subsystem.Reporting.User? user)
        {
            builder.AddMacro("%USER_NAME%", user?.Name);
        }

        /// <summary>
        /// Time and date are formatted with the current culture's long-time and short-date
        /// patterns. Under en-US, for example, 14:05:09 is shown as 2:05:09 PM.
        /// </summary>
        private void AddTimeMacro(MessageBuilder builder, DateTime timestamp)
        {
            DateTime eventTime = timestamp.ToLocalTimeSafe();
            builder.AddMacro("%TIME%", eventTime.ToLongTimeString());
            builder.AddMacro("%DATE%", eventTime.ToShortDateString());
        }

        private void AddBusName(MessageBuilder builder, string? busName)
        {
            builder.AddMacro("%BUS_NAME%", busName);
        }

        /// <summary>
        /// Each engine category is mapped through NativeCcToUiCcMap, and the mapped name becomes
        /// the key suffix. For example, Gambling looks up "ContentCategory_Gambling". A category
        /// missing from the map makes the dictionary indexer throw KeyNotFoundException. An empty
        /// list gives an empty string.
        /// </summary>
        private void AddContentCategoryList(MessageBuilder builder, IList<ContentCategory> contentCategories)
        {
            var list = string.Join(", ", contentCategories.Select(cc => Localize($"ContentCategory_{NativeCcToUiCcMap[cc]}", WcScope)));
            builder.AddMacro("%CONTENT_CATEGORY_LIST%", list);
        }

        /// <summary>
        /// Format categories are localized directly by enum name, such as
        /// "DataFormat_&lt;name&gt;", with no mapping table, and then joined with ", ".
        /// </summary>
        private void AddTypeCategoryList(MessageBuilder builder, IList<FormatCategories> formatCategories)
        {
            var list = string.Join(", ", formatCategories.Select(fc => Localize($"DataFormat_{fc}", WcScope)));
            builder.AddMacro("%TYPE_CATEGORY_LIST%", list);
        }

        private void AddCanonicRequestUrl(MessageBuilder builder, string url)
        {
            builder.AddMacro("%CANONIC_REQUEST_URL%", url);
        }

        private void AddFileNameMacro(MessageBuilder builder, string? fileName)
        {
            builder.AddMacro("%FILE_NAME%", fileName);
        }

        private void AddFilePathMacro(MessageBuilder builder, string? filePath)
        {
            builder.AddMacro("%FILE_PATH%", filePath);
        }

        private void AddKLCategoryMacro(MessageBuilder builder, string? klCategory)
        {
            builder.AddMacro("%KL_CAT%", klCategory);
        }

        private void AddFileVersionMacro(MessageBuilder builder, string? fileVersion)
        {
            builder.AddMacro("%FILE_VERSION%", fileVersion);
        }

        private void AddOriginalFileNameMacro(MessageBuilder builder, string? originalFileName)
        {
            builder.AddMacro("%ORIGINAL_FILE_NAME%", originalFileName);
        }

        private void AddFilePublisherMacro(MessageBuilder builder, string? filePublisher)
        {
            builder.AddMacro("%FILE_PUBLISHER%", filePublisher);
        }

        private void AddFileProductNameMacro(MessageBuilder builder, string? fileProductName)
        {
            builder.AddMacro("%FILE_PRODUCT_NAME%", fileProductName);
        }

        private void AddProductVersionMacro(MessageBuilder builder, string? productVersion)
        {
            builder.AddMacro("%PRODUCT_VERSION%", productVersion);
        }

        private void AddFileHashMacro(MessageBuilder builder, string fileHash)
        {
            builder.AddMacro("%FILE_HASH%", fileHash);
        }

        private void AddCertificateIssuerMacro(MessageBuilder builder, string? certificateIssuer)
        {
            builder.AddMacro("%CERT_ISSUER%", certificateIssuer);
        }

        private void AddCertificateSubjectMacro(MessageBuilder builder, string? certificateSubject)
        {
            builder.AddMacro("%CERT_SUBJECT%", certificateSubject);
        }

        private void AddCertificateThumbprintMacro(MessageBuilder builder, string? certificateThumbprint)
        {
            builder.AddMacro("%CERT_THUMBPRINT%", certificateThumbprint);
        }

        /// <summary>
        /// The complaint address is read from the current EAC settings every time a message is
        /// built, so a changed setting takes effect on the next message.
        /// </summary>
        private void AddEacComplainEmailMacro(MessageBuilder builder)
        {
            builder.AddMacro("%COMPLAIN_EMAIL%", _settingsManager.EnterpriseApplicationControlSettings.GetSettings().MessageTemplates.ComplainRecipient.Value);
        }

        private void AddRuleMacro(MessageBuilder builder, string ruleName)
        {
            builder.AddMacro("%RULE%", ruleName);
        }

        /// <summary>
        /// The complaint body comes from the ComplaintMsg setting; null or empty falls back to the
        /// localized default. Subject and address come from settings as they are, and the scope's
        /// localized default macro value goes to the builder.
        /// </summary>
        private MessageBuilder CreateDeviceControlMessageBuilder(Platform.NativeInterop.Details.EkaStruct? report)
        {
            var settings = _settingsManager.DeviceControlSettings.GetSettings();
            string emailMessageTemplate = settings.ComplaintMsg.Value;
            if (string.IsNullOrEmpty(emailMessageTemplate))
            {
                emailMessageTemplate = Localize("MessageToAdminTemplateDefaultText", DcScope);
            }

            string defaultMacroValue = Localize("DefaultMacroValue", DcScope);
            var builder = new MessageBuilder(settings.ComplaintSubject.Value, emailMessageTemplate,
                settings.ComplaintAddress.Value, defaultMacroValue, report);

            return builder;
        }

        /// <summary>
        /// The configured BlockMsg is used unless it is null or empty. The builder gets empty
        /// subject and recipient and a new empty ReportRecord instead of the actual report; callers
        /// add every macro value themselves.
        /// </summary>
        private MessageBuilder CreateDeviceControlBlockMessageBuilder()
        {
            var settings = _settingsManager.DeviceControlSettings.GetSettings();
            string blockMsgTemplate = settings.BlockMsg.Value;
            if (string.IsNullOrEmpty(blockMsgTemplate))
            {
                blockMsgTemplate = Localize("BlockMessageTemplateDefaultText", DcScope);
            }

            string defaultMacroValue = Localize("DefaultMacroValue", DcScope);
            var builder = new MessageBuilder(string.Empty, blockMsgTemplate,
                string.Empty, defaultMacroValue, new ReportRecord());
            return builder;
        }

        /// <summary>
        /// Same pattern as the device-control complaint builder, but using the AAC MessageTemplates
        /// settings and the AdaptiveAnomaliesControl scope for fallbacks.
        /// </summary>
        private MessageBuilder CreateAACMessageBuilder(Platform.NativeInterop.Details.EkaStruct? report)
        {
            var settings = _settingsManager.AdaptiveAnomaliesControlSettings.GetSettings();
            string emailMessageTemplate = settings.MessageTemplates.ComplainBody.Value;
            if (string.IsNullOrEmpty(emailMessageTemplate))
            {
                emailMessageTemplate = Localize("AdaptiveAnomaliesTemplateComplainText", AacScope);
            }

            string defaultMacroValue = Localize("DefaultMacroValue", AacScope);
            var builder = new MessageBuilder(settings.MessageTemplates.ComplainSubject.Value, emailMessageTemplate,
                settings.MessageTemplates.ComplainRecipient.Value, defaultMacroValue, report);
            return builder;
        }

        /// <summary>
        /// Uses the MessageDeny setting for AAC block text, with a localized fallback when it is
        /// empty.
        /// </summary>
        private MessageBuilder CreateAACBlockMessageBuilder()
        {
            var settings = _settingsManager.AdaptiveAnomaliesControlSettings.GetSettings();
            string blockMsgTemplate = settings.MessageTemplates.MessageDeny.Value;
            if (string.IsNullOrEmpty(blockMsgTemplate))
            {
                blockMsgTemplate = Localize("AdaptiveAnomaliesTemplateBlockText", AacScope);
            }

            string defaultMacroValue = Localize("DefaultMacroValue", AacScope);
            var builder = new MessageBuilder(string.Empty, blockMsgTemplate,
                string.Empty, defaultMacroValue, new ReportRecord());
            return builder;
        }

        /// <summary>
        /// The web control complaint template, subject and recipient come from WebControl settings;
        /// an empty body template falls back to the localized default.
        /// </summary>
        private MessageBuilder CreateWebControlMessageBuilder(Platform.NativeInterop.Details.EkaStruct? report)
        {
            var settings = _settingsManager.WebControlSettings.GetSettings();
            string emailMessageTemplate = settings.ComplaintBodyTemplate.Value;
            if (string.IsNullOrEmpty(emailMessageTemplate))
            {
                emailMessageTemplate = Localize("ComplainTemplateText", WcScope);
            }

            string defaultMacroValue = Localize("DefaultMacroValue", WcScope);
            var builder = new MessageBuilder(settings.ComplaintSubject.Value, emailMessageTemplate,
                settings.ComplaintRecipient.Value, defaultMacroValue, report);
            return builder;
        }

        /// <summary>
        /// The EAC complaint body, subject and recipient come from the EAC MessageTemplates
        /// settings, with the localized default used for an empty body.
        /// </summary>
        private MessageBuilder CreateEACMessageBuilder(Platform.NativeInterop.Details.EkaStruct? report)
        {
            var settings = _settingsManager.EnterpriseApplicationControlSettings.GetSettings();
            string emailMessageTemplate = settings.MessageTemplates.ComplainBody.Value;
            if (string.IsNullOrEmpty(emailMessageTemplate))
            {
                emailMessageTemplate = Localize("ComplainTemplateDefault", EacScope);
            }

            string defaultMacroValue = Localize("DefaultMacroValue", EacScope);
            var builder = new MessageBuilder(settings.MessageTemplates.ComplainSubject.Value, emailMessageTemplate,
                settings.MessageTemplates.ComplainRecipient.Value, defaultMacroValue, report);
            return builder;
        }

        /// <summary>
        /// EAC block text uses MessageDeny, or the localized "DenyTemplateDefault" when it is
        /// empty, with an empty subject and recipient.
        /// </summary>
        private MessageBuilder CreateEACBlockMessageBuilder()
        {
            var settings = _settingsManager.EnterpriseApplicationControlSettings.GetSettings();
            string blockMsgTemplate = settings.MessageTemplates.MessageDeny.Value;
            if (string.IsNullOrEmpty(blockMsgTemplate))
            {
                blockMsgTemplate = Localize("DenyTemplateDefault", EacScope);
            }

            string defaultMacroValue = Localize("DefaultMacroValue", EacScope);
            var builder = new MessageBuilder(string.Empty, blockMsgTemplate,
                string.Empty, defaultMacroValue, new ReportRecord());
            return builder;
        }

        /// <summary>
        /// Both the template and the default macro value come from the Kes_Balloons scope; no
        /// setting is read.
        /// </summary>
        private MessageBuilder CreateNetworkIsolationMessageBuilder(Platform.NativeInterop.Details.EkaStruct? report)
        {
            string emailMessageTemplate = Localize("NetworkIsolationStartedTemplateDefault", KesBalloon);

            string defaultMacroValue = Localize("NetworkIsolationDefaultMacroValue", KesBalloon);
            var builder = new MessageBuilder(string.Empty, emailMessageTemplate,
                string.Empty, defaultMacroValue, report);
            return builder;
        }

        /// <summary>
        /// The prevention templates share the "PreventionDefaultMacroValue" default and differ only
        /// in the template key.
        /// </summary>
        private MessageBuilder CreatePreventionObjectBlockedMessageBuilder(Platform.NativeInterop.Details.EkaStruct? report)
        {
            string blockMsgTemplate = Localize("PreventionObjectBlockedTemplateDefault", KesBalloon);
            string defaultMacroValue = Localize("PreventionDefaultMacroValue", KesBalloon);
            var builder = new MessageBuilder(string.Empty, blockMsgTemplate,
                string.Empty, defaultMacroValue, report);
            return builder;
        }

        private MessageBuilder CreatePreventionScriptExecutionBlockedMessageBuilder(Platform.NativeInterop.Details.EkaStruct? report)
        {
            string blockMsgTemplate = Localize("PreventionScriptExecutionBlockedTemplateDefault", KesBalloon);
            string defaultMacroValue = Localize("PreventionDefaultMacroValue", KesBalloon);
            var builder = new MessageBuilder(string.Empty, blockMsgTemplate,
                string.Empty, defaultMacroValue, report);
            return builder;
        }

        private MessageBuilder CreatePreventionProcessStartedBlockedMessageBuilder(Platform.NativeInterop.Details.EkaStruct? report)
        {
            return new MessageBuilder(string.Empty, Localize("PreventionProcessStartedBlockedTemplateDefault", KesBalloon), string.Empty,
                Localize("PreventionDefaultMacroValue", KesBalloon), report);
        }

        private MessageBuilder CreatePreventionProfileBlockedMessageBuilder(Platform.NativeInterop.Details.EkaStruct? report)
        {
            return new MessageBuilder(string.Empty, Localize("PreventionProfileBlockedTemplateDefault", KesBalloon), string.Empty,
                Localize("PreventionDefaultMacroValue", KesBalloon), report);
        }

        /// <summary>
        /// The enum value's name is used as the key. A value with no named member gives its number
        /// as text, which then becomes the lookup key.
        /// </summary>
        private string Localize<TEnum>(TEnum key, string scope)
            where TEnum : struct
        {
            return Localize(key.ToString(), scope);
        }

        /// <summary>
        /// Every lookup in this class goes through this key-and-scope call to the resource
        /// provider.
        /// </summary>
        private string Localize(string key, string scope)
        {
            return LocalizedResourcesProvider.GetResourceStringWithParam(key, scope);
        }

        /// <summary>
        /// The only instance state. Settings are fetched through it on demand rather than cached
        /// here.
        /// </summary>
        private readonly IKesSettingsManager _settingsManager;

        /// <summary>
        /// Scopes ending in _params hold the names of enum values. The other scopes hold templates
        /// and default macro values.
        /// </summary>
        private const string DeviceParametersScope = "Reports_dc_params";
        private const string DcScope = "DeviceControl";
        private const string AacParametersScope = "Reports_aac_params";
        private const string AacScope = "AdaptiveAnomaliesControl";
        private const string WcScope = "WebControl";
        private const string EacScope = "EnterpriseApplicationControl";
        /// <summary>
        /// Scope for the fixed network isolation, prevention and HTTP connection templates.
        /// </summary>
        private const string KesBalloon = "Kes_Balloons";

        /// <summary>
        /// Maps all 31 engine content categories to the settings-side enum. Each entry maps to a
        /// member with the same name, and that name becomes the "ContentCategory_" key suffix.
        /// </summary>
        private static readonly Dictionary<ContentCategory, Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory> NativeCcToUiCcMap = new Dictionary<ContentCategory, Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory>
        {
            [ContentCategory.FreeEmail] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.FreeEmail,
            [ContentCategory.TerroristActivity] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.TerroristActivity,
            [ContentCategory.ExtremistActivity] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.ExtremistActivity,
            [ContentCategory.ChildPornography] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.ChildPornography,
            [ContentCategory.IllegalContent] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.IllegalContent,
            [ContentCategory.CyberCrime] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.CyberCrime,
            [ContentCategory.ViolationOfCopyrights] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.ViolationOfCopyrights,
            [ContentCategory.BotNets] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.BotNets,
            [ContentCategory.Terrorism] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Terrorism,
            [ContentCategory.Weapons] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Weapons,
            [ContentCategory.WeaponsCounterstrike] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.WeaponsCounterstrike,
            [ContentCategory.Ammunition] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Ammunition,
            [ContentCategory.ExplosivesAndPyrotechnics] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.ExplosivesAndPyrotechnics,
            [ContentCategory.DirectionsForMakingExplosives] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.DirectionsForMakingExplosives,
            [ContentCategory.MatchesAndLighters] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.MatchesAndLighters,
            [ContentCategory.TerroristOrExtremistLiterature] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.TerroristOrExtremistLiterature,
            [ContentCategory.Cybermobbing] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Cybermobbing,
            [ContentCategory.Alcohol] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Alcohol,
            [ContentCategory.Drugs] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Drugs,
            [ContentCategory.CopyrightLeisure] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.CopyrightLeisure,
            [ContentCategory.HomeAccounting] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.HomeAccounting,
            [ContentCategory.Job] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Job,
            [ContentCategory.Celebrities] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Celebrities,
            [ContentCategory.Games] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Games,
            [ContentCategory.RadioHd] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.RadioHd,
            [ContentCategory.Media] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Media,
            [ContentCategory.SocialNetworking] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.SocialNetworking,
            [ContentCategory.NetworkStorage] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.NetworkStorage,
            [ContentCategory.AdultContent] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.AdultContent,
            [ContentCategory.Gambling] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.Gambling,
            [ContentCategory.WebConferences] = Platform.NativeInterop.Eka.KscSettingsCompatibility.WebControl.ContentCategory.WebConferences
        };
    }
}
