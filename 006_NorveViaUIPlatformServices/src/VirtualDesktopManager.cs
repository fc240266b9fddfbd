namespace NorveVia.UI.Platform.Services
  {
  using System;

  using NorveVia.UI.Framework.Diagnostic;
  using NorveVia.UI.Framework.Eka.Extensions.Optional;
  using NorveVia.UI.Framework.Eka.Optional;
  using NorveVia.UI.Framework.Guards;
  using NorveVia.UI.Framework.Log;

  using NorveVia.UI.Core;
  using NorveVia.UI.Platform.Services.ViewNavigation;

  /// <summary>
  /// Обертка для взаимодействия с virtual desktop (открыть окно на том же virtual desktop, на котором находится примари, проверить, на активном ли desktop-е (виртуальном рабочем столе) окно и т.п.)
  /// </summary>
  public class VirtualDesktopManager
    {
    /// <summary>
    /// Both managers are created lazily on first use, so COM creation errors appear in the calling
    /// method and not in the constructor.
    /// </summary>
    private readonly Lazy<NorveVia.UI.Framework.Eka.Optional.Option<IVirtualDesktopManager>> _publicManager;
    private readonly Lazy<VirtualDesktopManagerInternal> _internalManager;

    public VirtualDesktopManager()
      {
      _publicManager = CreateVirtualDesktopManagerPublic();
      _internalManager = CreateVirtualDesktopManagerInternal();
      }

    public bool IsWindowOnCurrentVirtualDesktop( IntPtr windowHandle )
      {
      Guard.Argument( windowHandle != IntPtr.Zero );

      try
        {
        // When the manager is missing or returns no value, the window is treated as on the current
        // desktop.
        return _publicManager.Value.LiftToNullable( v => v.IsWindowOnCurrentVirtualDesktop( windowHandle ) ) ?? true;
        }
      catch (Exception e)
        {
        // The handle is formatted with ToInt32, which on 64-bit can overflow for large handles and
        // throw inside this catch.
        e.ProcessExceptionInService( $"IsWindowOnCurrentVirtualDesktop(0x{windowHandle.ToInt32():X8}) failed" );

        // On failure the window is treated as on the active desktop, so that it does not flicker.
        return true;//фолбэк. в большинстве случаев считаем, что на активном, чтобы не мигало
        }
      }

    public Guid? GetWindowDesktopId( IntPtr windowHandle )
      {
      Guard.Argument( windowHandle != IntPtr.Zero );

      try
        {
        // Guid.Empty is mapped to null, so callers see one "unknown desktop" value.
        return _publicManager.Value.LiftToNullable( v => v.GetWindowDesktopId( windowHandle ) ) is { } windowDesktopId && windowDesktopId != Guid.Empty ? windowDesktopId : null;
        }
      catch (Exception e)
        {
        e.ProcessExceptionInService( $"Cannot get desktop that contains window" );

        return null; //фолбэк. 
        }
      }

    public void MoveWindowToDesktop( IntPtr windowHandle, Guid desktopId )
      {
      Guard.Argument( windowHandle != IntPtr.Zero );

      try
        {
        // When the manager is unavailable, Do does nothing and the window stays where it is
        // without any error.
        _publicManager.Value.Do( v => v.MoveWindowToDesktop( windowHandle, ref desktopId ) );
        }
      catch (Exception e)
        {
        e.ProcessExceptionInService( $"Cannot move window to active virtual desktop" );
        }
      }

    public Guid? GetCurrentDesktopId()
      {
      try
        {
        return _internalManager.Value.GetCurrentDesktop();
        }
      catch (Exception e)
        {
        e.ProcessExceptionInService( $"Cannot get active virtual desktop" );

        return null; //фолбэк
        }
      }

    public void SwitchDesktop( Guid desktopId )
      {
      try
        {
        // Failures are logged and swallowed, so the caller cannot tell whether the switch
        // happened.
        _internalManager.Value.SwitchDesktop( desktopId );
        }
      catch (Exception e)
        {
        e.ProcessExceptionInService( $"Cannot switch active virtual desktop to desktop of this window" );
        }
      }

    internal static void ProcessCreationException<TService>( Exception exception, Guid interfaceId, Guid? classId = null )
      {
      exception.ProcessExceptionInService( $"Cannot get COM interface {typeof( TService )}: IID = {interfaceId}, CLSID = {classId}" );
      }

    private static Lazy<NorveVia.UI.Framework.Eka.Optional.Option<IVirtualDesktopManager>> CreateVirtualDesktopManagerPublic() => new Lazy<NorveVia.UI.Framework.Eka.Optional.Option<IVirtualDesktopManager>>( () => VirtualDesktopManagersCreator.CreateVirtualDesktopManagerPublic() );
    private static Lazy<VirtualDesktopManagerInternal> CreateVirtualDesktopManagerInternal() => new Lazy<VirtualDesktopManagerInternal>( () => VirtualDesktopManagersCreator.CreateVirtualDesktopManagerInternal() );

    private static ComponentTracer Tracer = ComponentTracer.Get( "VirtualDesktops" );
    }
  }
