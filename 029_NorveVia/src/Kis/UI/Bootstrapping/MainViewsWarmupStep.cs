/*
 * Adds nothing to MainViewsWarmupStepBase; all warm-up behaviour comes from the base class.
 */
using NorveVia.Platform.UI.Bootstrapping;

namespace NorveVia.Kis.UI.Bootstrapping;

public sealed class MainViewsWarmupStep : MainViewsWarmupStepBase
{
}
