/*
 * Holds the main window's current visual state, visual type, transparency and dashboard
 * visibility, and raises a change event when one of them actually changes. Each setter compares
 * first and returns on an equal value, so repeated writes raise nothing. Header and footer
 * visibility are read from the flags of the visual state. The constructor applies the defaults,
 * and the Reset methods let callers return one value or all of them.
 */
using System;
using NorveVia.Platform.UI.Shell.MainWindow.Services;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.Services;

namespace NorveVia.Kis.UI.MainWindow.Services;

public sealed class MainWindowVisualStateService
{
    private static readonly ComponentTracer Trace = ComponentTracer.Get("MainWindow");

    private bool _isDashboardVisible;
    private bool _isTransparent;
    private MainWindowVisualState _visualState;
    private MainWindowVisualType _visualType;

    /// <summary>
    /// Starting each event with an empty delegate lets the setters raise it without a null check.
    /// </summary>
    public event EventHandler StateChanged = EmptyDelegate.For<EventHandler>();
    public event EventHandler IsTransparentChanged = EmptyDelegate.For<EventHandler>();
    public event EventHandler TypeChanged = EmptyDelegate.For<EventHandler>();

    public MainWindowVisualStateService()
    {
        ResetToDefault();
    }

    public bool IsHeaderVisible => VisualState.HasFlag(MainWindowVisualState.VisibleHeader);

    public bool IsFooterVisible => VisualState.HasFlag(MainWindowVisualState.VisibleFooter);

    public bool IsDashboardVisible
    {
        get => _isDashboardVisible;
        set
        {
            if (_isDashboardVisible == value)
                return;

            _isDashboardVisible = value;
            // Dashboard visibility shares StateChanged with VisualState, so a StateChanged handler
            // must reread both values.
            StateChanged(this, EventArgs.Empty);
        }
    }

    public MainWindowVisualState VisualState
    {
        get => _visualState;
        set
        {
            if (_visualState == value)
                return;

            Trace.TraceInformation($"MainWindow visual state changing from {_visualState} to {value}");

            _visualState = value;
            StateChanged(this, EventArgs.Empty);
        }
    }

    public bool IsTransparent
    {
        get => _isTransparent;
        set
        {
            if (_isTransparent == value)
                return;

            Trace.TraceInformation($"MainWindow transparency changing from {_isTransparent} to {value}");

            _isTransparent = value;
            IsTransparentChanged(this, EventArgs.Empty);
        }
    }

    public MainWindowVisualType VisualType
    {
        get => _visualType;
        set
        {
            if (_visualType == value)
                return;

            Trace.TraceInformation($"MainWindow visual type changing from {_visualType} to {value}");

            _visualType = value;
            TypeChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The message is logged even when the state already equals the default and no event was
    /// raised.
    /// </summary>
    public void ResetVisualStateToDefault()
    {
        VisualState = MainWindowVisualState.VisibleBoth;

        Trace.TraceInformation("MainWindow visual state was reset to default");
    }

    public void ResetIsTransparentToDefault()
    {
        IsTransparent = false;

        Trace.TraceInformation("MainWindow transparency was reset to default");
    }

    public void ResetVisualTypeToDefault()
    {
        VisualType = MainWindowVisualType.Default;

        Trace.TraceInformation("MainWindow visual type was reset to default");
    }

    /// <summary>
    /// The order is visible to listeners: StateChanged can fire before TypeChanged, which can fire
    /// before IsTransparentChanged.
    /// </summary>
    public void ResetToDefault()
    {
        ResetVisualStateToDefault();
        ResetVisualTypeToDefault();
        ResetIsTransparentToDefault();
    }
}
