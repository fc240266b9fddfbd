// The constructors of NavigateActionDescriptor that the generated class lacks, in the form of its base's.
using NorveVia.Platform.NativeInterop.Details;

namespace NorveVia.Platform.NativeInterop.Eka.UiExecutor
{
	public partial class NavigateActionDescriptor
	{
		internal NavigateActionDescriptor(IStructHolder holder)
			: base(holder, 209188926u)
		{
		}

		internal unsafe NavigateActionDescriptor(IStructHolder owner, void* pointer)
			: base(owner, pointer, 209188926u)
		{
		}

		protected unsafe NavigateActionDescriptor(IStructHolder owner, void* pointer, uint id)
			: base(owner, pointer, id)
		{
		}

		protected NavigateActionDescriptor(IStructHolder holder, uint id)
			: base(holder, id)
		{
		}
	}
}
