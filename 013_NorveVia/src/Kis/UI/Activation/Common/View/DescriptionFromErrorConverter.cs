/*
 * Turns an activation error page view model into its description resource for markup. Each of the
 * two resource collections is handed to its own lookup provider, and Convert uses the view model's
 * ErrorType to choose the provider and the error code to look up.
 */
using System.Windows.Data;

using NorveVia.Kis.UI.Activation.Common.ViewModel;
using NorveVia.UI.Framework.Exceptions;
using NorveVia.UI.Framework.UiKit.Localization.Markup.Converting;

namespace NorveVia.Kis.UI.Activation.Common.View;

public class DescriptionFromErrorConverter : ResourceConverterExtension
{
  public ResourceCollection ActivationErrors
  {
    get { return _descriptionFromActivationErrorProvider.Collection; }
    set { _descriptionFromActivationErrorProvider.Collection = value; }
  }

  public ResourceCollection UcpErrors
  {
    get { return _descriptionFromUcpErrorProvider.Collection; }
    set { _descriptionFromUcpErrorProvider.Collection = value; }
  }

  protected override object Convert(object key)
  {
    // A key that is not an error page view model yields Binding.DoNothing, so the target keeps its
    // value. An ErrorType outside both known values throws.
    return key is not IActivationErrorPageViewModel vm ? Binding.DoNothing : vm.ErrorType switch
    {
      ActivationErrorType.ActivationError => _descriptionFromActivationErrorProvider.GetResource(vm.ActivationError),
      ActivationErrorType.UcpError => _descriptionFromUcpErrorProvider.GetResource(vm.UcpError),
      _ => throw new UnexpectedValueException(vm.ErrorType)
    };
  }

  private readonly ResFromCollectionExtension _descriptionFromActivationErrorProvider = new();
  private readonly ResFromCollectionExtension _descriptionFromUcpErrorProvider = new();
}
