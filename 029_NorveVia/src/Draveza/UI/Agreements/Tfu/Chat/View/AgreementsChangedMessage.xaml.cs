/*
 * Code-behind for a chat message control whose layout InitializeComponent loads from XAML.
 */
using System.Windows;
using NorveVia.Kis.UI.Chat.Controls;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.View;

public partial class AgreementsChangedMessage : MessagePresenter
{
  public AgreementsChangedMessage()
    => InitializeComponent();
}
