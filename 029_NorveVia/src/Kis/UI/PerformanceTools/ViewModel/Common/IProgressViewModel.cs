/*
 * Progress view model that exposes a completion percent and a state text, with change
 * notifications and a Canceled call.
 */
using System.ComponentModel;

namespace NorveVia.Kis.UI.PerformanceTools.ViewModel.Common
{
  public interface IProgressViewModel : INotifyPropertyChanged
  {
    double CompletionPercent { get; }

    string CompletionState { get; }

    void Canceled();
  }
}
