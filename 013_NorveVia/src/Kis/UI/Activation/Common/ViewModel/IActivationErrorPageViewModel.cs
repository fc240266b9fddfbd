/*
 * Contract for the activation error page view model. The error is held either as an
 * ActivationError or as a UcpResultCode, and ErrorType tells which one to read.
 */
using System.ComponentModel;
using System.Windows.Input;

using NorveVia.Platform.NativeInterop.Enums.Activation;
using NorveVia.Platform.NativeInterop.Eka.Ucp;

namespace NorveVia.Kis.UI.Activation.Common.ViewModel;

public interface IActivationErrorPageViewModel : INotifyPropertyChanged
{
  ActivationError ActivationError { get; }
  UcpResultCode UcpError { get; }
  ActivationErrorType ErrorType { get; }
  bool IsChangeAccountAvailable { get; }
  ICommand OpenUcpPortalCommand { get; }
  ICommand ErrorSupportLinkCommand { get; }
  ICommand ShowChangeAccountCommand { get; }
  ICommand ShowSupportCommand { get; }
}

/// <summary>
/// Any value besides these two makes DescriptionFromErrorConverter throw.
/// </summary>
public enum ActivationErrorType
{
  ActivationError,
  UcpError
}
