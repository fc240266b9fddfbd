using System.Windows.Input;

using NorveVia.UI.Common;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kes.UI.Protection.ViewModel
{
  using JetBrains.Annotations;

  /// <summary>
  /// Abstract class of protection component view model.
  /// </summary>
  public abstract class KesProtectionComponentViewModel : BaseViewModel, IActivationAware
  {
    /// <summary>
    /// Flag indicating that component is restricted.
    /// </summary>
    public bool IsRestricted
    {
      get; protected set;
    } = false;

    /// <summary>
    /// Every panel starts Green until a derived class assigns State.
    /// </summary>
    private KesProtectionComponentState _state = KesProtectionComponentState.Green;

    protected KesProtectionComponentViewModel() : base ("Protection")
    {
      // The lambdas read the virtual HasReports and HasSettings each time the command is queried,
      // so derived overrides apply even though the commands are built in the base constructor.
      ShowReportsCommand = new DelegateCommand (ShowReports, () => HasReports);
      ShowSettingsCommand = new DelegateCommand (ShowSettings, () => HasSettings);
    }

    /// <summary>
    /// Has reports section.
    /// </summary>
    [PublicAPI]
    public virtual bool HasReports
    {
      get => true;
    }

    /// <summary>
    /// Has settings section.
    /// </summary>
    [PublicAPI]
    public virtual bool HasSettings
    {
      get => true;
    }

    /// <summary>
    /// Component is visible in UI.
    /// </summary>
    [PublicAPI]
    public virtual bool IsVisible
    {
      get => true;
    }

    /// <summary>
    /// Component is has menu sections.
    /// </summary>
    [PublicAPI]
    public bool HasMenu
    {
      // False only when a derived class overrides both HasReports and HasSettings to false.
      get => HasReports || HasSettings;
    }

    /// <summary>
    /// Protection component state.
    /// </summary>
    [PublicAPI]
    public KesProtectionComponentState State
    {
      get => _state;
      // Only derived classes set State, and they go through SetProperty so bound views get a
      // change notification.
      protected set => SetProperty (ref _state, value);
    }

    /// <summary>
    /// Command to show reports.
    /// </summary>
    [PublicAPI]
    public ICommand ShowReportsCommand
    {
      get;
    }

    /// <summary>
    /// Command to show settings.
    /// </summary>
    [PublicAPI]
    public ICommand ShowSettingsCommand
    {
      get;
    }

    /// <summary>
    /// Activate the view model.
    /// </summary>
    public virtual void Activate()
    {
    }

    /// <summary>
    /// Deactivate the view model.
    /// </summary>
    public virtual void Deactivate()
    {
    }

    /// <summary>
    /// Returns the concrete derived type's name, not this base class.
    /// </summary>
    public override string ToString() => this.GetType().Name;
    
    /// <summary>
    /// Show reports.
    /// </summary>
    protected virtual void ShowReports()
    {
    }

    /// <summary>
    /// Show settings.
    /// </summary>
    protected virtual void ShowSettings()
    {
    }
  }
}
