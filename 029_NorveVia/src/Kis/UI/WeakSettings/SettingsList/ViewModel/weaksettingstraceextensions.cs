/*
 * Formats weak-setting records as text for trace logs. The single-record form writes one line with
 * the rule id, status, severity, rollback flag and converted last error, using placeholders for a
 * null record or a null Item. The list form appends one such line per record. A null or empty list
 * yields a fixed message, so callers can log it without checking first.
 */
using System.Collections.Generic;
using System.Text;
using NorveVia.Platform.NativeInterop.Eka.Bl.WeakSettings;
using NorveVia.Platform.NativeInterop.Eka;

namespace NorveVia.Kis.UI.WeakSettings.SettingsList.ViewModel
{
    public static class WeakSettingsTraceExtensions
    {
        public static string GetTraceInformation(this WeakSettingInfo info)
        {
            return info == null ? "Info is null" : $"RuleId = {(info.Item is null ? "null" : info.Item.RuleId.ToString())}, Status = {info.Status}, Severity = {info.Severity}, CouldBeRolledback = {info.CouldBeRolledback}, LastOperationError = {ResultConverter.ConvertResultToEnum(info.LastOperationError)}";
        }

        public static string GetTraceInformation(this IList<WeakSettingInfo> weakSettings)
        {
            if (weakSettings == null || weakSettings.Count == 0)
                return "Info collection is empty\n";
            StringBuilder builder = new StringBuilder();
            foreach (WeakSettingInfo info in weakSettings)
            {
                // A null entry in the list still produces a line, because the extension method
                // handles a null receiver and returns "Info is null".
                builder.AppendLine(info.GetTraceInformation());
            }
            return builder.ToString();
        }
    }
}
