/*
 * Declares a sealed warmup step that adds nothing beyond MainViewsWarmupStepBase.
 */
using NorveVia.Platform.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping
{
  public sealed class KesMainViewsWarmupStep : MainViewsWarmupStepBase
  {
    public KesMainViewsWarmupStep()
    {
    }
  }
}
