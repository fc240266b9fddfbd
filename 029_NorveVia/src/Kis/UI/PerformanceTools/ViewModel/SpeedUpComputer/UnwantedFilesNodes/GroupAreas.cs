/*
 * One uint value, ProductTracesGroup, fixed at 100000.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.SpeedUpComputer.UnwantedFilesNodes;

public enum GroupAreas : uint
{
    ProductTracesGroup = 100_000U,
}
