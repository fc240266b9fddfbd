namespace NorveVia.Platform.NativeInterop.Enums.TrafficProcessing;

/// <summary>
/// The traffic processing client that reported a broken connection (the reports' "client" column).
/// No caller names a member and the native numbering is not here: values are shown by number.
/// </summary>
public enum TrafficProcessingDataSource
{
}
