namespace NorveVia.Setup.UI.Shell.Navigation
{
  /// <summary>
  /// Implemented by a view's DataContext to hear when its region shows or replaces the view.
  /// </summary>
  public interface IActivationAware
  {
    /// <summary>
    /// Вызывается, когда данный вид становится активным
    /// </summary>
    void Activate();

    /// <summary>
    /// Вызывается, когда данный вид перестает быть активным
    /// </summary>
    void Deactivate();
  }
}
