namespace NorveVia.Platform.NativeInterop.Enums.Avengine;

/// <summary>
/// Category of a detected program, as the anti-virus engine lists it in the uint Categories of
/// InfectedObjectInfo. The members are the ones the callers name; the code gives no numbers, so the
/// values are sequential.
/// </summary>
public enum SoftwareCategory : uint
{
    AuxiliaryProgram,
    Landmine
}
