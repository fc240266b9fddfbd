/*
 * Moves settings into and out of files. Parental control accounts go through the settings control
 * facade, and its result code is returned unchanged. Generic collections are written and read as
 * semicolon-separated CSV through row converters that the caller supplies. Import errors go to a
 * shared callback that downgrades the result code instead of throwing. MergeCollections then
 * combines the imported items with the existing list according to the chosen strategy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorveVia.Kis.UI.Services.Settings;
using NorveVia.Platform.NativeInterop.Eka;
using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.UI.Core;
using NorveVia.UI.Core.Csv;
using NorveVia.UI.Framework.Eka.Optional;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Log;

namespace NorveVia.Kis.UI.Services.Settings;

using NorveVia.UI.Framework.Eka.Optional;

public class SettingsExporter
{
  public delegate void ProcessError(CollectionImportError error, string errorDescription);

  /// <summary>
  /// Returns an empty Option for rows that should be skipped; such entries are dropped after
  /// reading.
  /// </summary>
  public delegate Option<T> DeserializeCollectionItemFromRows<T>(IList<string> rows, ProcessError processError) where T : class;

  private static readonly ComponentTracer Trace = ComponentTracer.Get("Settings");

  private readonly ISettingsControlFacade _settingsControl;

  public SettingsExporter(ISettingsControlFacade settingsControl)
  {
    Guard.ArgumentIsNotNull(settingsControl, null, "settingsControl");
    _settingsControl = settingsControl;
  }

  public ResultCode ExportParentalControlSettingsToFile(string filePath, string userId)
  {
    Guard.ArgumentIsNotNullOrEmpty(filePath, "filePath must not be null or empty", "filePath");
    Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty", "userId");
    Trace.TraceInformation($"Exporting parental control settings to file \"{filePath}\".");
    return _settingsControl.ExportParCtlAccount(filePath, userId);
  }

  public ResultCode ImportParentalControlSettingsFromFile(string filePath, string userId)
  {
    Guard.ArgumentIsNotNullOrEmpty(filePath, "filePath must not be null or empty", "filePath");
    Guard.ArgumentIsNotNullOrEmpty(userId, "userId must not be null or empty", "userId");
    Trace.TraceInformation($"Importing parental controlsettings from file \"{filePath}\".");
    return _settingsControl.ImportParCtlAccount(filePath, userId);
  }

  public static void ExportCollectionToFile<T>(
    string fileName,
    IEnumerable<T> existingCollection,
    Func<T, IList<string>> serializeCollectionItemToRow) where T : class
  {
    Guard.ArgumentIsNotNullOrEmpty(fileName, "fileName must not be null or empty", "fileName");
    Guard.ArgumentIsNotNull(existingCollection, null, "existingCollection");
    Guard.ArgumentIsNotNull(serializeCollectionItemToRow, null, "serializeCollectionItemToRow");
    CsvWriter<T> csvWriter = new CsvWriter<T>(';');
    csvWriter.CreateFile(fileName, existingCollection, serializeCollectionItemToRow);
  }

  /// <summary>
  /// The result starts as sOk and becomes SettingsManager_ErrorIncorrectImportFile once any parsing
  /// or item error is reported, but nothing is thrown, and importedItems is still filled from
  /// whatever the reader returned.
  /// </summary>
  public static ResultCode ImportCollectionFromFile<T>(
    string fileName,
    DeserializeCollectionItemFromRows<T> deserializeCollectionItemFromRows,
    out List<T> importedItems) where T : class
  {
    Guard.ArgumentIsNotNull(fileName, null, "fileName");
    Guard.ArgumentIsNotNull(deserializeCollectionItemFromRows, null, "deserializeCollectionItemFromRows");
    var result = ResultCode.sOk;
    ProcessError processError = delegate (CollectionImportError error, string errorDescription)
    {
      Trace.TraceInformation($"Error during import {nameof(T)}: {errorDescription}");
      result = ResultCode.SettingsManager_ErrorIncorrectImportFile;
    };
    CsvReader<Option<T>>.ProcessError onParsingError = errorDescription => processError(CollectionImportError.CsvFileParsingError, errorDescription);
    // The onError argument that CsvReader passes in is ignored; the item converter gets
    // processError instead, so its reports also change result.
    CsvReader<Option<T>>.DeserializeDataFromRows toDeserializeNextRowOfType = (IList<string> rows, CsvReader<Option<T>>.ProcessError onError) => deserializeCollectionItemFromRows(rows, processError);
    CsvReader<Option<T>> csvReader = new CsvReader<Option<T>>(toDeserializeNextRowOfType, onParsingError);
    Option<Option<T>[]> readResult = csvReader.TryReadFile(fileName);
    if (readResult.HasValue)
    {
      // Empty options are filtered out: for three rows where one converter call returns none, two
      // items remain.
      importedItems = (from item in readResult.Value
                       where item.HasValue
                       select item.Value).ToList();
    }
    else
    {
      // A read that yields no value leaves an empty list, not null, in the out parameter.
      importedItems = new List<T>();
    }
    return result;
  }

  public static List<T> MergeCollections<T>(
    CollectionImportStrategy strategy,
    List<T> existingCollection,
    List<T> importedItems,
    IEqualityComparer<T>? equalityComparer = null) where T : class
  {
    // The fallback comparer uses object.Equals with a constant hash of 0, so every item shares one
    // hash bucket and Union compares pairs through Equals, which is reference equality unless T
    // overrides it.
    IEqualityComparer<T> comparer = equalityComparer ?? new GenericEqualityComparer<T>(delegate (T x, T y)
    {
      T val = x;
      return ((object)val).Equals(y);
    }, (T x) => 0);
    switch (strategy)
    {
      case CollectionImportStrategy.Replace:
        // The imported list itself is returned, not a copy, and its duplicates are kept.
        return importedItems;
      case CollectionImportStrategy.MergeWithReplace:
        // Union keeps the first of equal items and drops later ones, so imported items win:
        // existing [A1, B] and imported [A2, C], with A1 equal to A2, give [A2, C, B].
        return importedItems.Union(existingCollection, comparer).ToList();
      case CollectionImportStrategy.MergeWithSkip:
        // Existing items win here, so the same inputs give [A1, B, C].
        return existingCollection.Union(importedItems, comparer).ToList();
      default:
        throw new UnexpectedValueException(strategy, null, "strategy");
    }
  }
}
