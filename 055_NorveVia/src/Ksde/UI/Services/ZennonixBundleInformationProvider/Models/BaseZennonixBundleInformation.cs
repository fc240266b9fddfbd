/*
 * Abstract bundle lookup result: a fixed status chosen by each subclass, plus a flag that
 * subclasses set in their constructors.
 */
namespace NorveVia.Ksde.UI.Services.ZennonixBundleInformationProvider.Models;

public abstract class BaseZennonixBundleInformation
{
    protected BaseZennonixBundleInformation(ZennonixBundleInformationStatus status)
    {
        Status = status;
    }

    public ZennonixBundleInformationStatus Status { get; }

    public bool IsNeedToContactAdministrator { get; protected set; }
}
