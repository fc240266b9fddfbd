/*
 * Internal behavior contract with a single Handle call.
 */
namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;

interface IHandleableStateBehavior
{
    void Handle();
}
