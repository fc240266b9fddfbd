using System.Windows.Input;
using NorveVia.Kis.UI.Services.CollapseFactProvider;
using NorveVia.Platform.NativeInterop.Eka.ProductPlatform.Ipm;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.ViewModel.Behaviors.ExpandableContent;

/// <summary>
/// The expanded state of one IPM content item, kept across sessions: collapsing stores the
/// collapse fact of the content, expanding drops it. Content that was never collapsed shows
/// expanded.
/// </summary>
public sealed class StoredCollapsedContentBehavior<TContent> : BaseViewModel, IExpandableContentBehavior
    where TContent : CustomizableItem
{
    private readonly TContent _content;
    private readonly ICollapseFactProvider _collapseFactProvider;
    private bool _isExpanded;

    public StoredCollapsedContentBehavior(TContent content, ICollapseFactProvider collapseFactProvider)
    {
        _content = Guard.EnsureArgumentIsNotNull(content);
        _collapseFactProvider = Guard.EnsureArgumentIsNotNull(collapseFactProvider);
        _isExpanded = !_collapseFactProvider.IsCollapsed(_content);
        ToggleCommand = new DelegateCommand(Toggle);
    }

    public bool IsExpanded
    {
        get => _isExpanded;
        private set => SetProperty(ref _isExpanded, value);
    }

    public ICommand ToggleCommand { get; }

    private void Toggle()
    {
        if (IsExpanded)
        {
            _collapseFactProvider.Save(_content);
        }
        else
        {
            _collapseFactProvider.Reset<TContent>();
        }

        IsExpanded = !IsExpanded;
    }
}
