/*
 * Expands environment strings through a native task manager facade, turning a nonzero error code
 * into an exception and skipping native work once the global shutdown flag is set.
 */
using System;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Eka;
using static Module1;

namespace NorveVia.Platform.NativeInterop
{
	public partial class TaskManagerBasedEnvironment : IEnvironment
	{
		public unsafe TaskManagerBasedEnvironment(void* taskManager)
		{
			m_taskManager = (services.prague_facade.IPragueTmFacade*)taskManager;
			if (taskManager == null)
			{
				throw new ArgumentException("failed: taskManager");
			}
		}
		
		public virtual string ExpandEnvironmentString(string stringForExpand)
		{
			int num;
			int error = 0;
			string str;
			// During shutdown the input comes back unexpanded, with no native call.
			if (g_shutdown)
			{
				return stringForExpand;
			}
			str = ExpandEnvironmentString(stringForExpand, ref error);
			num = error;
			RemotingErrorPolicy.ProcessEkaError(error);
			// Any nonzero code throws, after the error policy has seen it.
			if (num != 0)
			{
				throw new InvalidOperationException(string.Format("{0} Result of {1} is 0x{2:X}.", "Eka error.", "error", num));
			}
			GC.KeepAlive(this);
			return str;
		}
		private unsafe services.prague_facade.IPragueTmFacade* m_taskManager;
	}
}
