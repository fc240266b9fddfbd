/*
 * Persists report filter settings for each events pane, plus one report period that all panes
 * share, into a key-value store, and reads them back. Save writes each QueryParameters field under
 * a path built from a component prefix, and writes the dates and the selected period under one
 * fixed period prefix. Load reads the same key layout and falls back field by field to defaults.
 * The private helpers turn dates into binary-tick strings and dictionaries into serialized
 * strings, so Save and Load must keep the same key names and encodings.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using NorveVia.Platform.UI.Reporting.ViewModel.NewReports;
using NorveVia.UI.Core.Collections;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Storage.KeyValue;
using NorveVia.UI.Platform.Reports.Model.Common;
using NorveVia.UI.Platform.Reports.Model.Updater;
using NorveVia.Kis.UI.Services.PersistenceStorage;
using NorveVia.Kis.UI.Reporting.ViewModel;

namespace NorveVia.Kis.UI.Reporting.ViewModel
{
    public sealed class QueryParametersStorage
    {
        private readonly IKeyValueStorage _storage;
        private readonly ComponentTracer _tracer;

        public QueryParametersStorage(SimpleCurrentUserRegistryStorage storage)
        {
            _storage = Guard.EnsureArgumentIsNotNull(storage);
            _tracer = ComponentTracer.Get("Reporting", this);
        }

        /// <summary>
        /// Interpolating the enum gives its name, and callers append the setting name with no
        /// separator, so a component named Abc stores its direction under
        /// \Reports\Filter\AbcDirection.
        /// </summary>
        private string ComponentPrefix(EventsPaneType component)
        {
            return $"\\Reports\\Filter\\{component}";
        }

        /// <summary>
        /// Period keys carry no component name, so every component reads and writes the same To,
        /// From and ReportsPeriod values, and saving one pane replaces the period another pane will
        /// load.
        /// </summary>
        private string PeriodPrefix()
        {
            return "\\Reports\\Period\\";
        }

        public void SaveQueryParameters(QueryParameters parameters, ReportsPeriod selectedPeriod, EventsPaneType component)
        {
            Save(parameters, selectedPeriod, ComponentPrefix(component));
        }

        public QueryParameters LoadQueryParameters(EventsPaneType component, out ReportsPeriod selectedPeriod)
        {
            return Load(ComponentPrefix(component), out selectedPeriod);
        }

        private void SetValue(string key, int value)
        {
            _storage.SetValue(key, value);
        }

        private void SetValue(string key, string value)
        {
            _storage.SetValue(key, value);
        }

        /// <summary>
        /// The date is stored as the invariant-culture string of DateTime.ToBinary, which keeps the
        /// Kind together with the ticks; the DateTime overload of GetValue parses it back.
        /// </summary>
        private void SetValue(string key, DateTime value)
        {
            _storage.SetValue(key, value.ToBinary().ToString(CultureInfo.InvariantCulture));
        }

        private void SetDictionary(string key, Dictionary<string, object> value)
        {
            var serializedDict = ReportQueryParametersSerializer.SerializeDictionary(value);
            _storage.SetValue(key, serializedDict);
        }

        /// <summary>
        /// Enum fields are written as their integer values and null strings as empty strings;
        /// FilterByLocalizedProperties is cast to Dictionary&lt;string, object&gt; before
        /// serialization, so it must hold that concrete type at run time.
        /// </summary>
        public void Save(QueryParameters parameters, ReportsPeriod selectedPeriod, string componentPrefix)
        {
            _tracer.TraceInformation($"Save query parameters: {parameters}");

            SetValue($"{componentPrefix}Direction", (int)parameters.Direction);
            SetValue($"{componentPrefix}SeverityFlags", (int)parameters.SeverityFlags);
            SetValue($"{componentPrefix}PropertyName", parameters.PropertyName ?? "");
            SetValue($"{componentPrefix}SearchValue", parameters.SearchValue ?? "");
            SetDictionary($"{componentPrefix}FilterByLocalizedProperties", (Dictionary<string, object>)parameters.FilterByLocalizedProperties);

            var periodPrefix = PeriodPrefix();
            SetValue($"{periodPrefix}To", parameters.To);
            SetValue($"{periodPrefix}From", parameters.From);
            SetValue($"{periodPrefix}ReportsPeriod", (int)selectedPeriod);
        }

        private string GetValue(string key, string defaultValue)
        {
            return (string)_storage.GetValue(key, defaultValue);
        }

        /// <summary>
        /// The stored object is cast directly, so the value under the key must already be of the
        /// requested type; only a missing key yields the default.
        /// </summary>
        private int GetValue(string key, int defaultValue)
        {
            return (int)_storage.GetValue(key, defaultValue);
        }

        /// <summary>
        /// A missing key returns the default's own binary string, which parses back to the default;
        /// null or a string that does not parse as a long also gives the default.
        /// </summary>
        private DateTime GetValue(string key, DateTime defaultValue)
        {
            var raw = (string)_storage.GetValue(key, defaultValue.ToBinary().ToString());
            if (raw is null)
            {
                return defaultValue;
            }

            return long.TryParse(raw, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out var binary)
                ? DateTime.FromBinary(binary)
                : defaultValue;
        }

        /// <summary>
        /// Only a null read gives the default; any stored string, even an empty one, goes to the
        /// deserializer.
        /// </summary>
        private Dictionary<string, object> GetDictionary(string key, Dictionary<string, object> defaultValue)
        {
            var serializedDict = (string)_storage.GetValue(key, null);
            if (serializedDict is null)
            {
                return defaultValue;
            }

            return ReportQueryParametersSerializer.DeserializeDictionary(serializedDict);
        }

        /// <summary>
        /// Starts from the defaults of LocalizedEvent&lt;UpdaterTaskReportUnion&gt; and overwrites
        /// each field with its stored value, so a key that was never saved leaves that field at its
        /// default.
        /// </summary>
        public QueryParameters Load(string prefix, out ReportsPeriod selectedPeriod)
        {
            var defaultParams = LocalizedEvent<UpdaterTaskReportUnion>.GetDefaultParameters();

            var filterParams = defaultParams;
            filterParams.Direction = (SortDirection)GetValue($"{prefix}Direction", (int)defaultParams.Direction);
            filterParams.SeverityFlags = (SeverityFlags)GetValue($"{prefix}SeverityFlags", (int)defaultParams.SeverityFlags);
            filterParams.PropertyName = GetValue($"{prefix}PropertyName", defaultParams.PropertyName);
            filterParams.SearchValue = GetValue($"{prefix}SearchValue", defaultParams.SearchValue);
            filterParams.FilterByLocalizedProperties = GetDictionary($"{prefix}FilterByLocalizedProperties", (Dictionary<string, object>)defaultParams.FilterByLocalizedProperties);

            var periodPrefix = PeriodPrefix();
            filterParams.To = GetValue($"{periodPrefix}To", defaultParams.To);
            filterParams.From = GetValue($"{periodPrefix}From", defaultParams.From);

            // The period falls back to a month when nothing is stored, not to a value from the
            // default parameters.
            selectedPeriod = (ReportsPeriod)GetValue($"{periodPrefix}ReportsPeriod", (int)ReportsPeriod.Month);

            _tracer.TraceInformation($"Load query parameters: {filterParams}");

            return filterParams;
        }
    }
}
