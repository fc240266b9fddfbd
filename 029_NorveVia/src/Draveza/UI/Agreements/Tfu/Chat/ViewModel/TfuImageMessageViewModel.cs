/*
 * Image message item for the TFU chat that always shows the Tfu image.
 */
using NorveVia.Kis.UI.Chat.ViewModel;
using NorveVia.Kis.UI.Chat.ViewModel.Messages;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.ViewModel;

public sealed class TfuImageMessageViewModel : ImageMessageViewModel
{
  public override MessageImage MessageImage { get; }
    = MessageImage.Tfu;
}
