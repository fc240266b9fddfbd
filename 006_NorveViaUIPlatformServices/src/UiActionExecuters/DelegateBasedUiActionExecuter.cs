/*
 * Adapts a delegate into an executor: the base class validates and casts the incoming descriptor
 * to TActionDescriptor, and Execute passes it to the stored action. UiActionExecuterBuilder uses
 * this for navigation targets and wraps parameterless actions in a lambda that ignores the
 * descriptor.
 */
using System;
using NorveVia.Platform.NativeInterop.Eka.UiExecutor;
using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Platform.Services.UiActionExecuters
{
	/// <summary>
	/// <see cref="BaseUiActionExecuter{TActionDescriptor}"/>, which execute action descriptor by delegate.
	/// </summary>
	/// <typeparam name="TActionDescriptor">Type of <see cref="BaseUIActionDescriptor" />.</typeparam>
	public sealed class DelegateBasedUiActionExecuter<TActionDescriptor> : BaseUiActionExecuter<TActionDescriptor>
		where TActionDescriptor : BaseUIActionDescriptor
	{
		#region Fields

		private readonly Action<TActionDescriptor> _executer;

		#endregion // Fields

		#region Constructor

		public DelegateBasedUiActionExecuter(Action<TActionDescriptor> executer)
		{
			Guard.ArgumentIsNotNull(executer);

			_executer = executer;
		}

		#endregion // Constructor

		#region BaseUiActionExecuter<TActionDescriptor> Members

		public override void Execute(TActionDescriptor actionDescriptor)
		{
			_executer.Invoke(actionDescriptor);
		}

		#endregion // BaseUiActionExecuter<TActionDescriptor> Members
	}
}
