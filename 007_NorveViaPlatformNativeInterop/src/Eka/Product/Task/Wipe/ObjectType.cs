namespace NorveVia.Platform.NativeInterop.Eka.Product.Task.Wipe;

/// <remarks>
/// Now this class mirrors NorveVia::AntiVirus::Task::Wipe::ObjectType
/// from prague/AVP/Client/Products/Task/IdlFiles/wipe.idl.
/// </remarks>
public enum ObjectType
{
    /// <summary>
    /// SymLink and Directory take 1 and 2 implicitly; order must match the mirrored native enum.
    /// </summary>
    File = 0,
    SymLink,
    Directory
}
