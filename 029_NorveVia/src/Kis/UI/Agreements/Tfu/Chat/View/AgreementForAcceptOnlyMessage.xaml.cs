/*
 * Code-behind for a chat message presenter whose layout comes entirely from its XAML.
 */
using NorveVia.Kis.UI.Chat.Controls;

namespace NorveVia.Kis.UI.Agreements.Tfu.Chat.View;

public partial class AgreementForAcceptOnlyMessage : MessagePresenter
{
	public AgreementForAcceptOnlyMessage()
	{
		InitializeComponent();
	}
}
