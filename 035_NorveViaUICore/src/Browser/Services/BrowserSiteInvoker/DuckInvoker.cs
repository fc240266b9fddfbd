/*
 * Calls methods on a WebBrowserSiteBase instance by name. It matches against all public and
 * non-public instance methods of T, captured once in the constructor.
 */
namespace NorveVia.UI.Core.Browser.Services.BrowserSiteInvoker
{
    using System;
    using System.Linq;
    using System.Reflection;
	using System.Windows.Forms;

	using global::NorveVia.UI.Framework.Guards;

	public sealed class DuckInvoker<T> : IDuckInvoker where T : WebBrowserSiteBase
	{
        private readonly T                 _target;
		private readonly MethodInfo[]      _methods;

		public DuckInvoker(T target)
		{
			_target = target;
			_methods = typeof(T).GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}

		public object Invoke(MethodBase method, params object[] parameters)
		{
			return GetOriginalMethod(method).Invoke(_target, parameters);
		}

		public object InvokeWithProxy(MethodBase methodBase, params object[] args)
		{
			var method = GetOriginalMethod(methodBase);
			Guard.Assert(method.GetParameters().Length == args.Length, "missing arguments");

			var proxArgs = new object[args.Length];

			for(int i = 0; i < args.Length; i++)
			{
				var proxyArg = args[i] as InArgProxy;
				// Each InArgProxy argument is replaced by a new instance of the target parameter's
				// type with same-named fields copied in; other arguments pass through unchanged.
				proxArgs[i] = proxyArg != null ? proxyArg.CreateProxy(method.GetParameters()[i].ParameterType) : args[i];
			}

			var res = GetOriginalMethod(methodBase).Invoke(_target, proxArgs.ToArray());

			for (int i = 0; i < args.Length; i++)
			{
				var inOutArg = args[i] as InOutArgProxy;
				if (inOutArg != null)
					inOutArg.SetResultFrom(proxArgs[i]);
			}

			return res;
		}

		private MethodInfo GetOriginalMethod(MethodBase method)
		{
			// Keeps the text after the last dot, so I.Method becomes Method, and takes the first
			// method whose name ends with it; First throws if none matches.
			return _methods.First(m => m.Name.EndsWith(method.Name.Split('.').Last()));
		}
	}
}
