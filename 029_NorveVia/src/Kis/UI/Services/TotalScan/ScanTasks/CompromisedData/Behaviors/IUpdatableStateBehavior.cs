/*
 * Internal behavior contract with a single Update call.
 */
namespace NorveVia.Kis.UI.Services.TotalScan.ScanTasks.CompromisedData.Behaviors;

interface IUpdatableStateBehavior
{
    void Update();
}
