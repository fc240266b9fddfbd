/*
 * Turns the flat process sequence into a two-level tree for a tree list box: each ProcessViewModel
 * is a root whose children are its Connections, and any other item, such as a connection, is a
 * leaf with an empty child list.
 */
#nullable disable
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Core.Visuals.Controls.TreeListBox.ViewModel;

namespace NorveVia.Kis.UI.NetworkMonitor.ViewModel
{
	public sealed class NetworkActivityTreeModel : EnumerableToTreeModelAdapter
	{
		public NetworkActivityTreeModel(IEnumerable<ProcessViewModel> processViewModelSeq) : base(processViewModelSeq)
		{
		}

		public override IEnumerable GetChildren(object parent)
		{
			Guard.ArgumentIsNotNull(parent);
			IEnumerable<object> children = !(parent is ProcessViewModel processItem) ? Enumerable.Empty<object>() : processItem.Connections;
			Guard.ArgumentIsNotNull(children);
			return children;
		}
	}
}
