/*
 * Lets a region member state whether navigation history should keep it.
 */
namespace NorveVia.Pure.RestoreTool.Common.Navigation
{
  public interface IRegionMemberHistoryLifetime
  {
    bool ShouldKeepInHistory { get; }
  }
}
