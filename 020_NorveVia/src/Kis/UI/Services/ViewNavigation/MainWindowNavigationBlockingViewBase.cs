using System;
using NorveVia.UI.Core.Navigation;
using NorveVia.UI.Framework.Log.InterpolatedStringHandlers;
using NorveVia.UI.Framework.Services;
using System.Windows;


namespace NorveVia.Kis.UI.Services.ViewNavigation
{
  /// <summary>
  /// Служит универсальным механизмом для любого вида контроллеров/сервисов, блокирующих навигацию (доступ к окну после первоначальной навигации)
  /// Наследнику необходимо переопределить метод 
  /// <see cref="MainWindowNavigationBlockingViewBase.ShowNavigationBlockingView">ShowNavigationBlockingView</see>, 
  /// в котором необходимо реализовать все необходимые действия (показ окна, выполнение проверок) и вернуть значение, 
  /// отражающее решение о необходимости открытия блокирующей навигацию вьюхи.
  /// Для запрета навигации к конкретной вьюхе достаточно переопределить в наследнике метод 
  /// <see cref="MainWindowNavigationBlockingViewBase.IsNavigationToViewBlocked">IsNavigationToViewBlocked</see>, 
  /// в котором необходимо вернуть флаг, отражающий необходимость блокировки.
  /// </summary>
  public class MainWindowNavigationBlockingViewBase
  {
    /// <summary>
    /// Only the setter changes this flag, and it raises BlockAllNavigationsChanged only when the
    /// value really changes, so setting the same value twice fires no event.
    /// </summary>
    private bool _blockAllNavigations;
    public bool BlockAllNavigations
    {
      get
      {
        return this._blockAllNavigations;
      }
      set
      {
        if (this._blockAllNavigations == value)
        {
          return;
        }

        this._blockAllNavigations = value;
        // The event is initialised with an empty delegate, so it can be invoked here without a
        // null check even when nobody subscribed.
        this.BlockAllNavigationsChanged(this, EventArgs.Empty);
      }
    }

    /// <summary>
    /// Проверяет, заблокирована ли навигация к конкретной вьюхе
    /// </summary>
    /// <param name="checkStartupViews">Флаг проверки стартовых вьюх</param>
    public virtual bool IsNavigationToViewBlocked<TView>(bool checkStartupViews) where TView : FrameworkElement
    {
      // The base check ignores checkStartupViews and TView; it blocks every view while
      // BlockAllNavigations is set. Subclasses override this to block particular views.
      if (this.BlockAllNavigations)
      {
        var tracer = NavigationTrace.Tracer;
        // The handler reports through condition whether information tracing is on; when it is off,
        // the message parts are skipped and the view name is never read.
        var handler = new InfoInterpolatedStringHandler(76, 1, out var condition);
        if (condition)
        {
          handler.AppendLiteral("NavigationBlockingView: trying navigate to ");
          handler.AppendFormatted<string>(typeof(TView).Name);
          handler.AppendLiteral(", but all navigations are blocked");
        }
        tracer.TraceInformation(ref handler);
        return true;
      }

      return false;
    }

    /// <summary>
    /// Показывает окно, которое блокирует навигацию
    /// </summary>
    /// <returns>Возвращает флаг, отражающий необходимость открытия блокирующей навигацию вьюхи</returns>
    /// <param name="checkStartupViews">Флаг проверки стартовых вьюх</param>

    public virtual bool ShowNavigationBlockingView(bool checkStartupViews)
    {
      // The base class never shows a blocking view and reports false, so the main window opens
      // freely unless a subclass overrides this.
      return false;
    }

    public event EventHandler BlockAllNavigationsChanged = EmptyDelegate.For<EventHandler>();
  }
}
