/*
 * Registered as the singleton INativeDialogLauncher, this launcher extends the base
 * NativeDialogLauncher by overriding its BeforeShow and AfterShow hooks. It sets thread visibility
 * on the controller before a dialog is shown and removes it afterwards.
 */
namespace NorveVia.UI.Platform.Services
{
  using NorveVia.UI.Core.Services;
  using NorveVia.UI.Framework.Guards;
  using NorveVia.UI.Framework.IoC.Modularity.Attributes;
  using NorveVia.UI.Framework.IoC.Lifetime;
  using NorveVia.UI.Framework.UiKit.Interactivity.Actions.NativeDialogs;
  using NorveVia.UI.Framework.UiKit.Statistics;
  using System;

  [RegisterType( LifetimeType.Singleton, typeof( INativeDialogLauncher ) )]
  public sealed class PlatformNativeDialogLauncher : NativeDialogLauncher
    {
    /// <summary>
    /// Lazy, so the controller is resolved on the first BeforeShow rather than when this singleton
    /// is constructed.
    /// </summary>
    private readonly Lazy<IThreadDriverVisibilityController> _uiThreadDriverVisibilityController;

    public PlatformNativeDialogLauncher( Lazy<IThreadDriverVisibilityController> threadDriverVisibilityController, IStatisticsSender statisticsSender ) : base( statisticsSender )
      {
      Guard.ArgumentIsNotNull( threadDriverVisibilityController );

      _uiThreadDriverVisibilityController = threadDriverVisibilityController;
      }

    protected override void BeforeShow()
      {
      _uiThreadDriverVisibilityController.Value.SetThreadVisibilty();
      }

    protected override void AfterShow()
      {
      _uiThreadDriverVisibilityController.Value.RemoveThreadVisibility();
      }
    }
  }
