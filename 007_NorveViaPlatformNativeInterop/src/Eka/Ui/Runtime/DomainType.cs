/*
 * Names the two domain kinds that IRuntimeFacade accepts: SystemDomain is 0 and SharedDomain is 1.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ui.Runtime;

public enum DomainType : uint
{
    SystemDomain,
    SharedDomain
}
