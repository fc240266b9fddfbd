/*
 * A greeting chat message that carries only the consolidated activation type given at
 * construction, fixed for the item's lifetime.
 */
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.Kis.UI.HybridLicenseActivation.Services;

namespace NorveVia.Kis.UI.HybridLicenseActivation.Chat.Messages;

public class HelloMessageItem(ActivationConsolidatedType activationConsolidatedType) : MessageItem
{
  public ActivationConsolidatedType ActivationConsolidatedType { get; } = activationConsolidatedType;
}
