/*
 * Handler signature for events carrying FlexiblePanelScrollModeEventArgs, with sender and
 * arguments.
 */
namespace NorveVia.UI.Core.Visuals.Controls.Flexible;

public delegate void FlexiblePanelScrollModeEventHandler(object sender, FlexiblePanelScrollModeEventArgs e);
