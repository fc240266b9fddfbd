/*
 * Static helpers that derived notification helpers use to build localized AdditionalField rows for
 * balloons. Strings come from LocalizedResourcesProvider: plain keys by scope, enum values by
 * their text with an optional prefix, and report enums through the scope that
 * ReportLocFileProvider maps a ReportLocFiles value to. Headers are localized in the
 * report_headers scope and values are converted to left-to-right strings unless a caller opts out.
 * Object and URL texts are cut to 50 characters, chosen by report type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using NorveVia.UI.Core.Localization.Resources;
using NorveVia.UI.Core.LongNameIO;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.ApplicationsControl;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Audit;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Audit.Static;
using NorveVia.UI.Core;
using NorveVia.UI.Framework.UiKit.Converters.TimeConverters;
using NorveVia.UI.Framework.UiKit.Extensions;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Applications_Control;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Audit.Dynamic;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.AutoUpdate;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Data_Encryption;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.DeviceControl;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.EventList.Events.Applications_Control;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.EventList.Events.System_watcher;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Firewall;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Full_Scan;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Instiller;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Licensing;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.MailAv;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.MailReport;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Network_Attack_Blocker;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.NetworkAttackBlocker;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.NetworkAvReports;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Parental_Control;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.RealtimeAV;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Secure_Kids_and_Parents;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.SecureConnection.SecureConnection;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Switch_Off_Management;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Updater;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.Vulnerability_Scan;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.WebAv;
using NorveVia.UI.Platform.Reports.Model.Reports.Events.WebAvReports;
using NorveVia.Platform.NativeInterop.Eka.Product.Subsystem.Reporting;
using EventAction = NorveVia.UI.Platform.Reports.Model.ApplicationControl.EventAction;

namespace NorveVia.UI.Platform.Balloons.ViewModel;

public abstract class NotificationHelperBase
{
    private const string CommonScope = "common";
    private const string HeadersScope = "report_headers";

    public static string Localize(string key, string scope)
    {
        return LocalizedResourcesProvider.GetResourceString(key, scope);
    }

    public static string LocalizeEnum<TEnum>(TEnum key, string scope)
    {
        return LocalizeEnum(key, string.Empty, scope);
    }

    /// <summary>
    /// An empty header gives an empty Name; the value goes through CreateLeftToRightString unless
    /// skipLeftToRightConversion is true.
    /// </summary>
    protected static AdditionalField FieldFactory(string header, string value, bool isHiddenInToast = false,
        bool skipLeftToRightConversion = false) =>
        new ()
        {
            Name = LocalizeHeader(header),
            Value = skipLeftToRightConversion ? value : value.CreateLeftToRightString(), //text in balloon most to be shown LTR
            IsHiddenInToast = isHiddenInToast
        };

    protected static string LocalizeEnum<TEnum>(TEnum key, ReportLocFiles reportLocFile)
    {
        return LocalizeEnum(key, string.Empty, reportLocFile);
    }

    /// <summary>
    /// Resolves the ReportLocFiles value to a scope string, then follows the string-scope
    /// overloads.
    /// </summary>
    protected static string LocalizeEnum<TEnum>(TEnum key, string prefix, ReportLocFiles reportLocFile)
    {
        return LocalizeEnum(key, prefix, ReportLocFileProvider.GetReportLocFile(reportLocFile));
    }

    protected static string LocalizeEnum<TEnum>(TEnum key, string prefix, string scope)
    {
        return LocalizeEnum(key, prefix, scope, new Dictionary<string, object>());
    }

    /// <summary>
    /// The key is the prefix followed by the enum's ToString, so an empty prefix with a defined
    /// value looks up the bare enum name, while an undefined value gives its number as text.
    /// </summary>
    protected static string LocalizeEnum<TEnum>(TEnum key, string prefix, string scope, IDictionary<string, object> parameters)
    {
        return LocalizeWithParameters($"{prefix}{key}", scope, parameters);
    }

    protected static string LocalizeWithParameters(string key, string scope, IDictionary<string, object> parameters)
    {
        return LocalizedResourcesProvider.GetResourceStringWithParam(key, scope, parameters);
    }

    /// <summary>
    /// Maps true and false to the Yes and No keys of the common scope.
    /// </summary>
    protected static string LocalizeBooleanFlag(bool flag)
    {
        return flag ? Localize("Yes", CommonScope) : Localize("No", CommonScope);
    }

    protected static string LocalizeError(int error, string locScope)
    {
        // The key holds the code as eight uppercase hex digits: 5 gives Error_0x00000005 and -1
        // gives Error_0xFFFFFFFF.
        return Localize("Error_" + "0x" + error.ToString("X8"), locScope);
    }

    /// <summary>
    /// The raw uint is cast to the enum without checks; AddLocalizedValue decides what a value the
    /// enum does not define produces.
    /// </summary>
    protected static AdditionalField AddLocalizedVerdict(uint verdict) =>
         AddLocalizedValue((Verdict)verdict, "Verdict", ReportLocFiles.VerdictLocalizationFile);

    protected static AdditionalField AddLocalizedDecisionReason(uint decisionReason) =>
         AddLocalizedValue((DecisionReason)decisionReason, "Reason", ReportLocFiles.DecisionReasonLocalizationFile);

    protected static AdditionalField AddLocalizedAction(uint action) =>
         AddLocalizedValue((EventAction)action, "Action", ReportLocFiles.ActionLocalizationFile);

    protected static AdditionalField AddLocalizedValue<TEnum>(TEnum value, string header, ReportLocFiles reportLocFile)
        where TEnum : struct, Enum
    {
        if (TryLocalizeEnum(value, header, reportLocFile, out var field))
        {
            return field;
        }
        // For an undefined value the result is a field with empty name and value rather than null.
        return FieldFactory(string.Empty, string.Empty);
    }

    protected static bool TryLocalizeEnum<TEnum>(TEnum enumValue, string header, ReportLocFiles reportLocFile, [NotNullWhen(true)] out AdditionalField additionalField) where TEnum : struct, Enum
    {
        // Enum.IsDefined matches only declared values, so an unknown code or an undeclared flag
        // combination returns false.
        if (Enum.IsDefined(enumValue))
        {
            var resourceStringValue = LocalizeEnum(enumValue, string.Empty, reportLocFile);
            additionalField = FieldFactory(header, resourceStringValue);
            return true;
        }
        additionalField = null;
        return false;
    }

    protected static List<AdditionalField> GetLicensingVerdictAdditionalFields(
        LicensingVerdict verdict,
        IDictionary<string, object> parameters = null) =>
        [
            FieldFactory("", LocalizeEnum(
                verdict,
                string.Empty,
                ReportLocFileProvider.GetReportLocFile(ReportLocFiles.LicenceVerdictLocalizationFile),
                parameters ?? new Dictionary<string, object>()))
        ];

    protected static void AddApplicationData(Application application, List<AdditionalField> fields)
    {
        // The path row is added only for Original and Unknown application types; the pid row is
        // always added, and both are hidden in toasts.
        if (application.Type == ApplicationType.Original || application.Type == ApplicationType.Unknown)
        {
            fields.Add(FieldFactory("Application", LongPath.Combine(application.Directory, application.Name), true));
        }

        fields.AddRange(
            [
                FieldFactory("ApplicationPid", $"{application.Pid}", true)
            ]);
    }

    protected static void AddObjectData(DetectObjectInfoReport detectData, List<AdditionalField> fields)
    {
        var objectField = GetObjectPresentation(detectData);
        // The object text still goes through LTR conversion, since skipLeftToRightConversion is
        // false.
        fields.Add(FieldFactory("Object", objectField, skipLeftToRightConversion: false));
    }

    protected static string GetObjectPresentation(DetectObjectInfoReport detectData)
    {
        // Type patterns are tried in order: mail reports show the full path, web reports the
        // object name or, when that is empty, the URL text, and all others the path through
        // GetTruncatedStringFromBeginning, each with a limit of 50.
        switch (detectData)
        {
            case MailAvReport:
                return LongPath.Combine(detectData.Object.Directory, detectData.Object.Name).GetTruncatedString(50);
            case WebAvReport:
            {
                var objectName = detectData.Object.Name.GetTruncatedString(50);
                if (string.IsNullOrEmpty(objectName))
                {
                    return GetUrlPresentation(detectData);
                }

                return objectName;
            }
            default:
                return LongPath.Combine(detectData.Object.Directory, detectData.Object.Name).GetTruncatedStringFromBeginning(50);
        }
    }

    protected static string GetUrlPresentation(DetectObjectInfoReport data)
    {
        // Prefers the result name and falls back to the object path; the leading newline added
        // below is what AdditionalField.WithoutNewLineSymbolInTheBegginingValue strips.
        var resultName = string.IsNullOrEmpty(data.Result.Name)
            ? LongPath.Combine(data.Object.Directory, data.Object.Name)
            : data.Result.Name;
        return Environment.NewLine + resultName.GetTruncatedString(50);
    }

    /// <summary>
    /// Uses only the object's directory, truncated to 50 characters.
    /// </summary>
    protected static string GetUrlPresentationFromObjectDirectory(DetectObjectInfoReport data) => data.Object.Directory.GetTruncatedString(50);

    /// <summary>
    /// Each call returns a new converter with the given format, set to convert UTC times to local
    /// time.
    /// </summary>
    protected static DateTimeConverter DateTimeConverterFactory(DateTimeConverterFormat format) =>
        new ()
        {
            Format = format,
            UtcTimeToLocalTime = true
        };

    /// <summary>
    /// Null or empty headers stay empty without a resource lookup; others are looked up in the
    /// report_headers scope.
    /// </summary>
    internal static string LocalizeHeader(string header) =>
        string.IsNullOrEmpty(header) ? string.Empty : Localize(header, HeadersScope);
}
