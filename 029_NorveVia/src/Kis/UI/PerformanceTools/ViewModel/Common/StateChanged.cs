/*
 * Signature for handlers told of a ViewModelState change; since that enum holds flags, either
 * argument may combine several states.
 */
namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
  public delegate void StateChanged(ViewModelState oldSate, ViewModelState newState);
}
