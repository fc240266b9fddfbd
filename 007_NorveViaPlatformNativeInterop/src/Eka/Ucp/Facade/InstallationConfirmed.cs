// The portal's message that the installation's registration was confirmed: the UI subscribes to it
// by struct id and reads no field of it. The code gives no id for it; the id follows the rule
// that the ids of the interop's structs keep (CRC-32 of the dotted native name), for the name
// ucp.facade.InstallationConfirmed (the facade that owns RegistrationConfirmationState).
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
    [Details.NativeStructInfo(Id = 2513812223u)]
    public partial class InstallationConfirmed : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
    {
        internal InstallationConfirmed(Details.IStructHolder holder) : base(holder, 2513812223u)
        {
        }

        internal unsafe InstallationConfirmed(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 2513812223u)
        {
        }
    }
}
