namespace NorveVia.Platform.NativeInterop.Enums.Avengine;

/// <summary>
/// Status of a detect, read from the uint DetectStatus fields of the interop records
/// (DetectObjectInfo, AskObjectAction, Threats). The members are the ones the callers use; the code
/// gives no numbers, so the values are sequential. The order is the one the callers rely on: an
/// exact detect has a status not past InfectedInFile (AskObjectActionExtensions.IsExactDetect).
/// </summary>
public enum DetectStatus : uint
{
    InfectedInFile,
    IncurableObject
}
