/*
 * Defines a WPF content control for one scan task tile, whose dependency properties carry the
 * task's name, description, main command and button content, additional commands, visibility
 * flags, a status-bar mode and a list of tags. Most properties only hold values for template
 * bindings; just three of them, the task state, the status-bar mode and the tags, have change
 * callbacks. Each of those callbacks leads into UpdateTaskIsCompleted, which derives the
 * IsFooterVisible flag from them, and applying the template runs the same step once more.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NorveVia.Kis.UI.Services.TotalScan;
using NorveVia.Kis.UI.Visuals.Controls.StatusBar;
using NorveVia.Platform.UI.Shell.TotalScan;
using NorveVia.Platform.UI.Shell.TotalScan.ViewModel.Extensions;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.Kis.UI.TotalScan.Controls;

public sealed class ScanActionTile : ContentControl
{
    /// <summary>
    /// Defaults to NotStarted; any change re-derives the footer flag through OnTaskStateChanged.
    /// </summary>
    public static readonly DependencyProperty ScanTaskStateProperty =
        DependencyProperty.Register("ScanTaskState", typeof(ScanTaskState), typeof(ScanActionTile),
            new PropertyMetadata(ScanTaskState.NotStarted, OnTaskStateChanged));

    public static readonly DependencyProperty TaskNameProperty =
        DependencyProperty.Register("TaskName", typeof(string), typeof(ScanActionTile));

    public static readonly DependencyProperty TaskDescriptionProperty =
        DependencyProperty.Register("TaskDescription", typeof(object), typeof(ScanActionTile));

    public static readonly DependencyProperty MainCommandProperty =
        DependencyProperty.Register("MainCommand", typeof(ICommand), typeof(ScanActionTile));

    public static readonly DependencyProperty IsMainButtonVisibleProperty =
        DependencyProperty.Register("IsMainButtonVisible", typeof(bool), typeof(ScanActionTile));

    public static readonly DependencyProperty MainButtonContentProperty =
        DependencyProperty.Register("MainButtonContent", typeof(object), typeof(ScanActionTile),
            new PropertyMetadata(default(object)));

    public static readonly DependencyProperty AdditionalCommandsProperty =
        DependencyProperty.Register("AdditionalCommands", typeof(object), typeof(ScanActionTile));

    public static readonly DependencyProperty IsAdditionalCommandsVisibleProperty =
        DependencyProperty.Register("IsAdditionalCommandsVisible", typeof(bool), typeof(ScanActionTile));


    /// <summary>
    /// Defaults to None; StatusBarFeatureModeChanged writes the old and new values to the trace and
    /// then re-derives the footer flag.
    /// </summary>
    public static readonly DependencyProperty StatusBarFeatureModeProperty =
        DependencyProperty.Register("StatusBarFeatureMode", typeof(StatusBarFeatureMode), typeof(ScanActionTile),
            new PropertyMetadata(StatusBarFeatureMode.None, StatusBarFeatureModeChanged));

    /// <summary>
    /// Defaults to null, which keeps the footer hidden. The callback fires only when a different
    /// list is assigned; adding to or removing from the same list instance does not re-derive the
    /// footer flag.
    /// </summary>
    public static readonly DependencyProperty TagsProperty =
        DependencyProperty.Register("Tags", typeof(IList<string>), typeof(ScanActionTile),
            new PropertyMetadata(null, StatusBarTagsChanged));


    /// <summary>
    /// An output of UpdateTaskIsCompleted rather than an input; it starts false until a
    /// recomputation sets it.
    /// </summary>
    public static readonly DependencyProperty IsFooterVisibleProperty =
        DependencyProperty.Register("IsFooterVisible", typeof(bool), typeof(ScanActionTile),
            new PropertyMetadata(false));

    public override void OnApplyTemplate()
    {
        UpdateTaskIsCompleted();
    }

    public ScanTaskState ScanTaskState
    {
        get => (ScanTaskState)GetValue(ScanTaskStateProperty);
        set => SetValue(ScanTaskStateProperty, value);
    }

    private static void OnTaskStateChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        // The cast holds because the property is registered with ScanActionTile as its owner on a
        // sealed class, so the callback runs only on tiles.
        var tile = (ScanActionTile)d;
        tile.UpdateTaskIsCompleted();
    }

    /// <summary>
    /// The state, mode and tags callbacks and template application all call this, so the order in
    /// which bindings arrive does not matter. With null or empty tags, or mode zero,
    /// IsFooterVisible is set to false.
    /// </summary>
    private void UpdateTaskIsCompleted()
    {
        var tags = Tags;
        // The && chain short-circuits, so TotalScanService.CheckTaskIsFinished is consulted only
        // after the tags prove non-empty and the mode differs from 0. Example: Tags = ["x"], a
        // nonzero mode and a state the service reports as finished give true; the same values with
        // Tags = [] stop at Any() and give false.
        IsFooterVisible = tags is not null && tags.Any() && StatusBarFeatureMode != 0
            && TotalScanService.CheckTaskIsFinished(ScanTaskState);
    }

    public string TaskName
    {
        get => (string)GetValue(TaskNameProperty);
        set => SetValue(TaskNameProperty, value);
    }

    public object TaskDescription
    {
        get => GetValue(TaskDescriptionProperty);
        set => SetValue(TaskDescriptionProperty, value);
    }

    public ICommand MainCommand
    {
        get => (ICommand)GetValue(MainCommandProperty);
        set => SetValue(MainCommandProperty, value);
    }

    public bool IsMainButtonVisible
    {
        get => (bool)GetValue(IsMainButtonVisibleProperty);
        set => SetValue(IsMainButtonVisibleProperty, value);
    }

    public object MainButtonContent
    {
        get => GetValue(MainButtonContentProperty);
        set => SetValue(MainButtonContentProperty, value);
    }


    public object AdditionalCommands
    {
        get => GetValue(AdditionalCommandsProperty);
        set => SetValue(AdditionalCommandsProperty, value);
    }

    public bool IsAdditionalCommandsVisible
    {
        get => (bool)GetValue(IsAdditionalCommandsVisibleProperty);
        set => SetValue(IsAdditionalCommandsVisibleProperty, value);
    }

    public StatusBarFeatureMode StatusBarFeatureMode
    {
        get => (StatusBarFeatureMode)GetValue(StatusBarFeatureModeProperty);
        set => SetValue(StatusBarFeatureModeProperty, value);
    }

    private static void StatusBarFeatureModeChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        ScanActionTile instance = (ScanActionTile)d;
        // Writes the DataContext and both mode values to trace output before the recomputation.
        Trace.TraceInformation($"State bar footer state for {instance.DataContext} old={e.OldValue} new={e.NewValue}");
        instance.UpdateTaskIsCompleted();
    }

    public IList<string> Tags
    {
        get => (IList<string>)GetValue(TagsProperty);
        set => SetValue(TagsProperty, value);
    }

    private static void StatusBarTagsChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        // Uses the guard extension instead of the direct cast that the other two callbacks use.
        var instance = d.EnsureArgumentIsInstanceOfType<ScanActionTile>();
        Trace.TraceInformation($"State bar tags changed for {instance.DataContext}");
        instance.UpdateTaskIsCompleted();
    }

    public bool IsFooterVisible
    {
        get => (bool)GetValue(IsFooterVisibleProperty);
        // The CLR setter is private, so the property wrapper cannot be assigned from outside the
        // class.
        private set => SetValue(IsFooterVisibleProperty, value);
    }
}
