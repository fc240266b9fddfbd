/*
 * Holds a native task manager pointer and a client object pointer, both required at construction,
 * and exposes profile lookups and environment string expansion over them. Profile values become
 * native names through ProfileNameConverter, and failed lookups throw. The two expansion methods
 * share one native call but differ on failure: one throws, the other reports it through its return
 * value.
 */
using System;
using NorveVia.Platform.NativeInterop.Pointers;
using NorveVia.Platform.NativeInterop.Plugins;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.NativeInterop.Enums.Eka;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using static Module1;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using System.Security.Authentication;
using System.Collections.Concurrent;

namespace NorveVia.Platform.NativeInterop
{
	public partial class TaskManagerPrague : ITaskManager
	{
		public unsafe TaskManagerPrague(void* taskManager, void* client)
		{
			this.m_taskManager = (cTaskManager*)taskManager;
			this.m_client = (cObject*)client;
			// taskManager is checked first, so when both are null the message names taskManager.
			if (taskManager != null)
			{
				if (client != null)
				{
					return;
				}
				throw new ArgumentException("failed: client");
			}
			throw new ArgumentException("failed: taskManager");
		}

		public virtual T GetProfileInfo<T>(ProfileName profile, string profileName)
		where T : PragueStruct, new()
		{
			T profileInfo;
			ProfileErrorResult profileError = new ProfileErrorResult();
			profileInfo = default(T);
			if (this.TryGetProfileInfo<T>(profile, profileName, out profileInfo, out profileError))
			{
				return profileInfo;
			}
			throw new KLException(profileError.Message);
		}
		
		public virtual unsafe T GetProfileInfo<T>(ProfileName profile)
		where T : PragueStruct, new()
		{
			string a = new string(ProfileNameConverter.GetNativeName(profile));
			System.GC.KeepAlive(this);
			return this.GetProfileInfo<T>(profile, a);
		}
		
		private unsafe cTaskManager* m_taskManager;

		private unsafe cObject* m_client;
		
		public virtual PragueErrorCode TryAskAction<T>(T t, ProfileName profile, AskActions actionId) where T : PragueStruct
		{
			return this.TryAskAction<T>(t, GetTaskId(profile), actionId);
		}
		
		public virtual string ExpandEnvironmentString(string stringForExpand)
		{
			int num = 0;
			int num1;
			string str;
			if (g_shutdown)
			{
				return stringForExpand;
			}
			str = ExpandPragueEnvironmentString(stringForExpand, ref num);
			num1 = num;
			RemotingErrorPolicy.ProcessPragueError(num);
			// num1 widens to long with its sign, so the mask picks bit 31: negative codes such as
			// -1 fail, while 0 and positive codes pass.
			if ((num1 & 2147483648L) != 0)
			{
				string str1 = null;
				str1 = (!string.IsNullOrEmpty(str1) ? string.Format("Details: {0}.", str1) : string.Empty);
				throw new InvalidOperationException(string.Format("Prague error: {0} return 0x{1:X}. {2}", "error", num1, str1));
			}
			// Keeps the input string and the wrapper reachable until the native expansion has
			// returned.
			GC.KeepAlive(stringForExpand);
			GC.KeepAlive(this);
			return str;
		}

		public virtual bool TryExpandEnvironmentString(string stringForExpand, out string result)
		{
			if (g_shutdown)
			{
				// During shutdown, result is the unexpanded input and the method reports false.
				result = stringForExpand;
				return false;
			}
			int num = 0;
			result = ExpandPragueEnvironmentString(stringForExpand, ref num);
			GC.KeepAlive(stringForExpand);
			GC.KeepAlive(this);
			// result holds whatever the native call produced, even when this returns false.
			return (num & 2147483648L) == 0;
		}

		public virtual PragueErrorCode SetProfileState(ProfileName profile, TaskRequestState state)
		{
			return SetProfileState(profile, state, 0);
		}
	}
}
