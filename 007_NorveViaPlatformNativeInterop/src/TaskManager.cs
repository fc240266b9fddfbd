/*
 * Wraps a native task manager facade pointer and turns its profile operations into .NET calls.
 * Profile values become native names through ProfileNameConverter before the calls go out. The Get
 * and SetProfileState paths turn failure results into exceptions, while the SetProfileInfo forms
 * return the code to the caller.
 */
using System;
using NorveVia.Platform.NativeInterop.Pointers;
using NorveVia.Platform.NativeInterop.Plugins;
using NorveVia.Platform.NativeInterop.Enums;
using NorveVia.Platform.NativeInterop.Enums.Platform;
using NorveVia.Platform.NativeInterop.Enums.TaskManager;
using NorveVia.Platform.NativeInterop.Details;
using static Module1;
using System.Security.Authentication;
using System.Collections.Concurrent;
using System.Diagnostics;
using NorveVia.Platform.NativeInterop.Collections;

namespace NorveVia.Platform.NativeInterop
{
	public partial class TaskManager : ITaskManager
	{
		/// <summary>
		/// The pointer is stored before the null check; a null pointer throws ArgumentException, so
		/// no instance is created over a null facade.
		/// </summary>
		public unsafe TaskManager(void* taskManager)
		{
			m_taskManager = (services.prague_facade.IPragueTmFacade*)taskManager;
			if (taskManager == null)
			{
				throw new ArgumentException("failed: taskManager");
			}
		}

		/// <summary>
		/// Throws KLException carrying the message TryGetProfileInfo reported when the lookup
		/// fails.
		/// </summary>
		public virtual T GetProfileInfo<T>(ProfileName profile, string profileName)
			where T : PragueStruct, new()
		{
			T t;
			ProfileErrorResult profileError = new ProfileErrorResult();
			t = default(T);
			if (this.TryGetProfileInfo<T>(profile, profileName, out t, out profileError))
			{
				return t;
			}
			throw new KLException(profileError.Message);
		}

		public virtual unsafe T GetProfileInfo<T>(ProfileName profile)
		where T : PragueStruct, new()
		{
			string a= new string(ProfileNameConverter.GetNativeName(profile));
			System.GC.KeepAlive(this);
			return this.GetProfileInfo<T>(profile, a);
		}
		
		public virtual unsafe PragueErrorCode SetProfileInfo<T>(ProfileName profile, T info) where T : PragueStruct
		{
			PragueErrorCode result = this.SetProfileInfo<T>(ProfileNameConverter.GetNativeName(profile), info, 0u);
			System.GC.KeepAlive(this);
			return result;
		}

		public virtual unsafe PragueErrorCode SetProfileInfoSync<T>(ProfileName profile, T info) where T : PragueStruct
		{
			// Same as SetProfileInfo except that the third argument is uint.MaxValue instead of 0.
			PragueErrorCode result = this.SetProfileInfo<T>(ProfileNameConverter.GetNativeName(profile), info, 4294967295u);
			System.GC.KeepAlive(this);
			return result;
		}
		
		public virtual PragueErrorCode TryAskAction<T>(T t, ProfileName profile, AskActions actionId) where T : PragueStruct
		{
			return this.TryAskAction<T>(t, GetTaskId(profile), actionId);
		}

		public virtual PragueErrorCode SetProfileState(string profileName, TaskRequestState state, DelayFlags flags)
		{
			PragueErrorCode t;
			PragueErrorCode pragueErrorCode = PragueErrorCode.Ok;
			TrySetProfileState(profileName, state, flags, out pragueErrorCode);
			t = pragueErrorCode;
			// The code goes to the remoting error policy before the checks below, whatever its
			// value.
			RemotingErrorPolicy.ProcessPragueError((int)pragueErrorCode);
			// PasswordError is only traced and Prohibited is passed back without tracing; both
			// return normally, and any other non-Ok code throws InvalidOperationException.
			if (t == PragueErrorCode.PasswordError)
			{
				Trace.TraceError("Prague password error: {0} return 0x{1:X}.", new object[] { "pragueErrorCode", PragueErrorCode.PasswordError });
			}
			else if (t != PragueErrorCode.Prohibited && t != PragueErrorCode.Ok)
			{
				throw new InvalidOperationException(string.Format("Prague error: {0} return 0x{1:X}.", "pragueErrorCode", t));
			}
			System.GC.KeepAlive(this);
			return pragueErrorCode;
		}

		public virtual PragueErrorCode SetProfileState(ProfileName profile, TaskRequestState state)
		{
			// Delegates with no delay flags set.
			return SetProfileState(profile, state, 0);
		}

		private unsafe services.prague_facade.IPragueTmFacade* m_taskManager;

	}
}
