/*
 * Chat message item for the product-updated step. Its ContinueCommand calls the callback passed to
 * the constructor, and the attribute ties this item's loading to a UI statistics event.
 */
using System;
using System.Windows.Input;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;
using NorveVia.UI.Core.Statistic;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.Mvvm;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.ViewModel;

[UiEventStatistics(UiEventId.ChatPage_ProductVersionUpdateStep_Loaded)]
public sealed class ProductIsUpdatedMessageViewModel : MessageItem
{
  public ProductIsUpdatedMessageViewModel(Action onContinue)
  {
    Guard.ArgumentIsNotNull(onContinue);

    ContinueCommand = new DelegateCommand(() => onContinue());
  }

  public ICommand ContinueCommand { get; }
}
