/*
 * Writes license notifications and action mappings to the Licensing trace as readable text. Each
 * formatter prints "<null>" for null input, so tracing never throws on missing data. Collections
 * are flattened through one shared helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.BL.Contracts.Account.Models;
using NorveVia.Kis.UI.Licensing.ViewModel.Actions;
using NorveVia.Kis.UI.Licensing.ViewModel.Notifications;
using NorveVia.UI.Framework.Extensions.Enums;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Licensing.Services
{
    public static class LicenseStatusTracer
    {
        private static readonly ComponentTracer Trace = ComponentTracer.Get("Licensing");

        public static void TraceLicenseNotification(string description, BaseLicenseStatusViewModel notification)
        {
            Trace.TraceInformation($"{description}{Environment.NewLine}{LicenseNotificationToString(notification)}");
        }
        public static void TraceNotRegisteredLicenseActions(IEnumerable<DetailedLicenseActionType> keys)
        {
            // Set difference of every enum member minus the supplied keys; duplicate keys are
            // harmless. For example, keys covering all but two members give a warning with count 2
            // that names both.
            var notRegistered = EnumOperations.GetMembers<DetailedLicenseActionType>().Except(keys).ToList();
            if (notRegistered.Any())
            {
                Trace.TraceWarning($"Error! {notRegistered.Count} detailed license actions not registered in mapping: {CollectionToString(notRegistered, o => o.ToString())}");
            }
        }

        private static string DetailedLicenseStateToString(DetailedPrimaryLicenseState state) =>
            state == null
                ? "<null>"
                : $"DetailedLicenseState {{ State: {state.Status}, Severity: {state.Severity}, Data: {state.DetailedLicenseInfo}, Actions: [ {CollectionToString(state.Actions, DetailedLicenseActionToString)} ] }}";

        private static string DetailedLicenseActionToString(DetailedLicenseAction action) =>
            action == null
                ? "<null>"
                : $"DetailedLicenseAction {{ ActionType: {action.Type}, ActionCategory: {action.Category}, }}";

        /// <summary>
        /// Null yields "&lt;null&gt;", an empty collection yields "&lt;empty&gt;", and otherwise
        /// each element is formatted and joined with ", ".
        /// </summary>
        private static string CollectionToString<T>(ICollection<T> source, Func<T, string> elementToString) =>
            source == null
            ? "<null>"
            : source.Count == 0 ? "<empty>" : string.Join(", ", source.Select(elementToString));

        /// <summary>
        /// Produces text such as "TypeName { Severity: Warning, Actions: A, B}", with each action
        /// formatted by LicenseActionToString.
        /// </summary>
        private static string LicenseNotificationToString(BaseLicenseStatusViewModel state) => 
            state == null
            ? "<null>"
            : $"{state.GetType().Name} {{ Severity: {state.Severity}, Actions: {CollectionToString(state.Actions, LicenseActionToString)}}}";

        private static string LicenseActionToString(BaseLicenseActionViewModel action) =>
            action == null
            ? "<null>"
            : $"{action.GetType().Name} {{ Type: {action.Type}, Category: {action.Category}, IsPrimary: {action.IsPrimaryAction} }}";
    }
}
