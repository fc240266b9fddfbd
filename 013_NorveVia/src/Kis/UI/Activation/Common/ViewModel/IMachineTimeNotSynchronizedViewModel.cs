/*
 * Contract for the view model shown when machine time is out of sync: server and local times, plus
 * support and retry commands.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;

namespace NorveVia.Kis.UI.Activation.Common.ViewModel;

public interface IMachineTimeNotSynchronizedViewModel : INotifyPropertyChanged
{
  DateTime ServerTime { get; }
  DateTime LocalTime { get; }

  ICommand ShowSupportCommand { get; }
  ICommand RetryCommand { get; }
}
