/*
 * Lists navigation items without taking keyboard focus and exposes them to UI Automation as a list
 * of data items. Hidden items get no automation peer. Each visible item's position and the set
 * size are computed by skipping invisible items, so assistive tools see contiguous numbering. An
 * item's accessible name comes from the caption of the NavigationMenuButton found in its generated
 * container.
 */
using System.Linq;
using System.Windows.Automation.Peers;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Controls;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kis.UI.MainWindow.Controls.MainMenu
{
    public sealed class MenuPanelItemsControl : System.Windows.Controls.ItemsControl
    {
        public MenuPanelItemsControl()
        {
            Focusable = false;
        }

        protected override System.Windows.Automation.Peers.AutomationPeer OnCreateAutomationPeer()
            => new MenuPanelItemsAutomationPeer(this);

        private sealed class MenuPanelItemsAutomationPeer : ItemsControlAutomationPeer
        {
            public MenuPanelItemsAutomationPeer(MenuPanelItemsControl itemsControl)
                : base(itemsControl)
            {}

            protected override ItemAutomationPeer CreateItemAutomationPeer(object item)
            {
                var navItem = item as INavigationItem;
                // Items that are not INavigationItem, or are hidden, get no peer and are absent
                // from the automation tree.
                return navItem is { IsVisible: true }
                    ? new MenuItemAutomationPeer(navItem, this)
                    : null;
            }

            protected override string GetClassNameCore() => nameof(MenuPanelItemsControl);

            protected override AutomationControlType GetAutomationControlTypeCore()
                => AutomationControlType.List;
        }

        private sealed class MenuItemAutomationPeer : ItemAutomationPeer
        {
            public MenuItemAutomationPeer(INavigationItem navigationItem,
                                          MenuPanelItemsAutomationPeer parent)
                : base(navigationItem, parent)
            {}

            protected override string GetNameCore()
            {
                // The name is empty when no container has been generated for the item, or when
                // that container holds no NavigationMenuButton.
                var container = ParentItemsControl.ItemContainerGenerator.ContainerFromItem(Item);
                if (container == null)
                {
                    return string.Empty;
                }

                return container.FindVisualChild<System.Windows.Controls.Button>() is NorveVia.UI.Framework.UiKit.Controls.NavigationMenuButton button
                    ? $"{button.Caption}"
                    : string.Empty;
            }

            protected override int GetPositionInSetCore()
            {
                // Subtracts the hidden items among the first current items. With A visible, B
                // hidden, C visible and a base value of 3 for C, one hidden item is counted and 2
                // is returned.
                var current = base.GetPositionInSetCore();

                var invisible = ParentItemsControl.Items.OfType<INavigationItem>()
                                                  .Take(current)
                                                  .Count(item => !item.IsVisible);

                return current - invisible;
            }

            protected override int GetSizeOfSetCore()
            {
                // Counts only visible items, consistent with the positions computed above.
                return ParentItemsControl.Items.OfType<INavigationItem>()
                                         .Where(navigationItem => navigationItem.IsVisible)
                                         .Count();
            }

            protected override AutomationControlType GetAutomationControlTypeCore()
                => AutomationControlType.DataItem;

            protected override string GetClassNameCore() => "ItemsControlMenuItem";

            /// <summary>
            /// Owner of the parent peer; the Ensure call throws if it is not an ItemsControl.
            /// </summary>
            private System.Windows.Controls.ItemsControl ParentItemsControl
                => ItemsControlAutomationPeer.Owner.EnsureArgumentIsInstanceOfType<System.Windows.Controls.ItemsControl>();
        }
    }
}
