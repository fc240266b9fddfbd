/*
 * Contract for the activation success view model: the activated tier, the product type and a
 * finish command.
 */
using System.ComponentModel;
using System.Windows.Input;

using NorveVia.Platform.NativeInterop.Eka.Bl;
using NorveVia.Platform.UI.Shell.Services;

namespace NorveVia.Kis.UI.Activation.Common.ViewModel;

public interface IActivationSuccessViewModel : INotifyPropertyChanged
{
  RequestTier Tier { get; }
  ProductType ProductType { get; }
  ICommand FinishCommand { get; }
}
