/*
 * Code-behind for a chat message control; layout comes from its XAML.
 */
using NorveVia.Kis.UI.Chat.Controls;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.View;

public partial class ProductIsUpdatedMessage : MessagePresenter
{
  public ProductIsUpdatedMessage()
    => InitializeComponent();
}
