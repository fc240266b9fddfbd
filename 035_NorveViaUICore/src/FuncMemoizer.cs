/*
 * Wraps functions so that each distinct argument is computed once and its result cached. The plain
 * memoizer uses an ordinary Dictionary and is meant for single-threaded use; the concurrent one
 * uses ConcurrentDictionary.GetOrAdd, which can call the function more than once for a key under
 * contention but keeps one stored result. Multi-argument variants pack their arguments into a
 * Tuple, whose equality compares items, so repeated argument sets hit the same entry.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

using NorveVia.UI.Framework.Guards;

namespace NorveVia.UI.Core
{
	public static class FuncMemoizer
	{
		public static Func<T, TResult> Memoize<T, TResult>(Func<T, TResult> func) => new FuncMemoizer<T, TResult>(func).Invoke;

		public static Func<T1, T2, T3, TResult> Memoize<T1, T2, T3, TResult>(Func<T1, T2, T3, TResult> func) => new FuncMemoizer<T1, T2, T3, TResult>(func).Invoke;

		public static Func<T, TResult> ConcurrentMemoize<T, TResult>(Func<T, TResult> func) => new FuncConcurrentMemoizer<T, TResult>(func).Invoke;

	}

	public class FuncMemoizer<T, TResult>
	{
		public FuncMemoizer(Func<T, TResult> func)
		{
			func.ArgumentIsNotNull();
			_func = func;
		}

		public TResult Invoke(T t)
		{
			// A null key makes Dictionary throw, so null arguments are not supported here.
			if (_dictionary.TryGetValue(t, out var result))
			{
				return result;
			}

			result = _func(t);
			// The result is stored only after the function returns; an exception leaves nothing
			// cached.
			_dictionary.Add(t, result);
			return result;
		}

		private readonly Func<T, TResult> _func;
		private readonly Dictionary<T, TResult> _dictionary = new Dictionary<T, TResult>();
	}

	public sealed class FuncMemoizer<T1, T2, T3, TResult> : FuncMemoizer<Tuple<T1, T2, T3>, TResult>
	{
		public FuncMemoizer(Func<T1, T2, T3, TResult> func)
			: base(tuple => func(tuple.Item1, tuple.Item2, tuple.Item3))
		{
			func.ArgumentIsNotNull();
		}


		public TResult Invoke(T1 t1, T2 t2, T3 t3)
		{
			// E.g. calling with (1, "a", true) twice builds two equal tuples and runs the function
			// once.
			return Invoke(Tuple.Create(t1, t2, t3));
		}

	}

	public class FuncConcurrentMemoizer<T, TResult>
	{
		public FuncConcurrentMemoizer(Func<T, TResult> func)
		{
			func.ArgumentIsNotNull();
			_func = func;
			Reset();
		}

		public TResult Invoke(T t)
		{
			// The delegate receives the key and its result is stored for later calls.
			return _concurrentDictionary.GetOrAdd(t, _func);
		}

		/// <summary>
		/// Replaces the dictionary, discarding every cached result; the constructor also uses it to
		/// create the first one.
		/// </summary>
		public void Reset()
		{
			_concurrentDictionary = new ConcurrentDictionary<T, TResult>();
		}

		private readonly Func<T, TResult> _func;
		private ConcurrentDictionary<T, TResult> _concurrentDictionary;
	}

	public class FuncConcurrentMemoizer<T1, T2, TResult> : FuncConcurrentMemoizer<Tuple<T1, T2>, TResult>
	{
		public FuncConcurrentMemoizer(Func<T1, T2, TResult> func)
			: base(tuple => func(tuple.Item1, tuple.Item2))
		{
			func.ArgumentIsNotNull();
		}

		public TResult Invoke(T1 t1, T2 t2)
		{
			return Invoke(Tuple.Create(t1, t2));
		}

	}

	public class FuncConcurrentMemoizer<T1, T2, T3, TResult> : FuncConcurrentMemoizer<Tuple<T1, T2, T3>, TResult>
	{
		public FuncConcurrentMemoizer(Func<T1, T2, T3, TResult> func)
			: base(tuple => func(tuple.Item1, tuple.Item2, tuple.Item3))
		{
			func.ArgumentIsNotNull();
		}

		public TResult Invoke(T1 t1, T2 t2, T3 t3)
		{
			return Invoke(Tuple.Create(t1, t2, t3));
		}
	}
}
