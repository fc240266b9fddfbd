namespace NorveVia.UI.Platform.Services.ViewNavigation
{
  using NorveVia.UI.Common.Navigation;
  using NorveVia.UI.Framework.Guards;
  using NorveVia.UI.Framework.Log;
  using Prism.Regions;
  using System;
  using System.Windows;

  /// <summary>
  /// Сервис, который ведет навигацию в главном окне и вызывает события в случае перерисовки всех затронутых визуальных эллементов
  /// </summary>
  public sealed class MainWindowRenavigationService
  {
    private readonly ComponentTracer _trace = ComponentTracer.Get( "MainWindow" );

    private readonly IRegionNavigationService _regionNavigationService;

    /// <summary>
    /// Starts as a no-op so raising the event with no subscribers never needs a null check.
    /// </summary>
    private Action<NavigationContext> _renavigationEvent = ( NavigationContext a ) => { };

    /// <summary>
    /// Создает экземпляр 
    /// </summary>
    /// <param name="regionManager">Менеджер регионов</param>
    /// <param name="mainWinodwRegionName">Имя главного окна</param>
    public MainWindowRenavigationService( IRegionManager regionManager, string mainWinodwRegionName )
    {
      Guard.ArgumentIsNotNull( regionManager );
      Guard.ArgumentIsNotNullOrWhiteSpace( mainWinodwRegionName );

      // The region is looked up once here, so it must already be registered under this name when
      // the service is built.
      _regionNavigationService = regionManager.Regions[mainWinodwRegionName].NavigationService;
    }

    /// <summary>
    /// Add and remove are traced so a handler leak or a missing subscription shows in the log.
    /// </summary>
    public event Action<NavigationContext> RenavigationEvent
      {
      add
        {
        _trace.TraceInformation( $"MainWindow Renavigation handler added." );
        _renavigationEvent += value;
        }
      remove
        {
        _trace.TraceInformation( $"MainWindow Renavigation handler removed." );
        _renavigationEvent -= value;
        }
      }

    /// <summary>
    /// Поднять событие о перерисовке визуального элемента главного окна
    /// </summary>
    /// <typeparam name="T">Класс, который был перерисован</typeparam>
    /// <param name="navigationParameters">Параметры, с которыми перерисовался этот класс.</param>
    public void RaiseRenavigationEvent<T>( string navigationParameters ) where T : FrameworkElement
      {
      // Null is rejected but an empty string is allowed and means no query part.
      Guard.ArgumentIsNotNull( navigationParameters );

      var type = typeof( T );

      // The relative name of the wrapped view is the base of the URI; the query string is appended
      // to it unchanged, so it must already start with its own separator.
      string url = type.GetWrappedViewFullName( escaped: true );

      if (!string.IsNullOrWhiteSpace( navigationParameters ))
        {
        url += navigationParameters;
        }

      // The context is built only to inform listeners; no navigation happens through it here.
      var navigationContext = new NavigationContext( _regionNavigationService, new Uri( url, UriKind.Relative ) );

      _trace.TraceInformation( $"Raise main window renavigation handler to { type.Name } view." );
      // Handlers run synchronously on the caller's thread, and an exception in one stops the rest.
      _renavigationEvent( navigationContext );
      }
    }
  }
