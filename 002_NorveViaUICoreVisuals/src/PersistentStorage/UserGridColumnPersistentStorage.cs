/*
 * Saves and loads one grid column's layout per view as three separate string entries (visibility,
 * width and display index) through the base storage's Read and Save. Both getters build settings
 * only when all three entries exist: GetColumnSettings otherwise returns a copy of the caller's
 * default, and TryGetColumnSettings returns null. SetColumnSettings writes the entries one by one
 * and only traces failures, so a partly failed write makes the column read as absent.
 */
using NorveVia.UI.Core.Log;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Storage;
using NorveVia.UI.Framework.Storage.KeyValue;

namespace NorveVia.UI.Core.Visuals.PersistentStorage;

public class UserGridColumnPersistentStorage : PersistentStorageBase
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get(CoreTraceComponents.PersistentStorage);

    private const string VisibilityKey = "visibility";
    private const string WidthKey      = "width";
    private const string DisplayIndexKey = "displayIndex";

    /// <summary>
    /// Top segment of every column key; GetColumnKey shows the full layout.
    /// </summary>
    private const string RootKey = "GridsSettings";

    public UserGridColumnPersistentStorage(IKeyValueStorage keyValueStorage)
        : base(keyValueStorage)
    {
    }

    public UserGridColumnSettings GetColumnSettings(string viewName, string columnName, UserGridColumnSettings defaultValue)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(viewName, $"{nameof(viewName)} must not be null or white space", nameof(viewName));
        Guard.ArgumentIsNotNullOrWhiteSpace(columnName, $"{nameof(columnName)} must not be null or white space", nameof(columnName));
        Guard.ArgumentIsNotNull(defaultValue, null, nameof(defaultValue));

        // The && chain stops at the first missing entry, so width and display index are read only
        // when visibility exists.
        if (TryGetColumnParameter(viewName, columnName, VisibilityKey, out bool visibility) &&
            TryGetColumnParameter(viewName, columnName, WidthKey, out int width) &&
            TryGetColumnParameter(viewName, columnName, DisplayIndexKey, out int displayIndex))
            return new UserGridColumnSettings { DisplayIndex = displayIndex, Width = width, IsVisible = visibility };

        // A clone, so callers can change the result without altering the default they passed.
        return defaultValue.Clone();
    }

    public UserGridColumnSettings TryGetColumnSettings(string viewName, string columnName)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(viewName, $"{nameof(viewName)} must not be null or white space", nameof(viewName));
        Guard.ArgumentIsNotNullOrWhiteSpace(columnName, $"{nameof(columnName)} must not be null or white space", nameof(columnName));

        if (TryGetColumnParameter(viewName, columnName, VisibilityKey, out bool visibility) &&
            TryGetColumnParameter(viewName, columnName, WidthKey, out int width) &&
            TryGetColumnParameter(viewName, columnName, DisplayIndexKey, out int displayIndex))
            return new UserGridColumnSettings { DisplayIndex = displayIndex, Width = width, IsVisible = visibility };

        // Null when any of the three entries is missing.
        return null;
    }

    public void SetColumnSettings(string viewName, string columnName, UserGridColumnSettings value)
    {
        Guard.ArgumentIsNotNullOrWhiteSpace(viewName, $"{nameof(viewName)} must not be null or white space", nameof(viewName));
        Guard.ArgumentIsNotNullOrWhiteSpace(columnName, $"{nameof(columnName)} must not be null or white space", nameof(columnName));
        Guard.ArgumentIsNotNull(value, null, nameof(value));

        // The three saves are independent, and a failure in one does not stop the others.
        TrySetColumnParameter(viewName, columnName, VisibilityKey, value.IsVisible);
        TrySetColumnParameter(viewName, columnName, WidthKey, value.Width);
        TrySetColumnParameter(viewName, columnName, DisplayIndexKey, value.DisplayIndex);
    }

    private bool TryGetColumnParameter<T>(string viewName, string colName, string parameterName, out T parameterValue)
    {
        var value = Read(GetColumnKey(viewName, colName, parameterName));
        if (value is null)
        {
            parameterValue = default(T);
            return false;
        }

        // Converts the stored value back: a value saved as "120" yields 120 and "True" yields
        // true, while text that does not parse throws instead of returning false.
        parameterValue = (T)Convert.ChangeType(value, typeof(T));
        return true;
    }

    private void TrySetColumnParameter<T>(string viewName, string colName, string parameterName, T data)
    {
        // Values are stored as text via Convert.ToString. A failed Save is logged at information
        // level and not reported to the caller.
        if (!Save(GetColumnKey(viewName, colName, parameterName), Convert.ToString(data)))
            Trace.TraceInformation($"Failed to set column parameter: view {viewName}, col {colName}, param {parameterName}, data {data}");
    }

    /// <summary>
    /// Example: view "Orders", column "Price" and property "width" give
    /// \GridsSettings\Orders\Price\width, with single backslashes because the string is not
    /// verbatim.
    /// </summary>
    private static string GetColumnKey(string viewKey, string columnKey, string property) => $"\\{RootKey}\\{viewKey}\\{columnKey}\\{property}";
}
