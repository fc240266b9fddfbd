using System;
using System.Linq;
using NorveVia.UI.Framework.Log;
using NorveVia.UI.Framework.ServiceLocation;

namespace NorveVia.UI.Core.Services
{
	/// <summary>
	///     Defines should we generate BSOD crash after Crash. Uses signatures from <see cref="BsodMethodChainsSignatures" />
	///     and <see cref="BsodStackTopSignatures" /> to decide.
	/// </summary>
	public abstract class BsodDesider
	{
		/// <summary>
		///     Decide should we generate BSOD for specific crash.
		/// </summary>
		/// <param name="stackTrace">Get stack trace after crash.</param>
		/// <returns> Return true if BSOD will be generated after UI Add-on restart.</returns>
		public bool ShouldGenerateBsod(string stackTrace)
		{
			if (string.IsNullOrEmpty(stackTrace)) return false;

			// Lines are split on Environment.NewLine, so a trace that uses other line breaks is
			// treated as one line.
			var stackTraceLines = stackTrace.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToArray();

			// Either signature set may be null and is then skipped. A matching chain is checked
			// first and wins on its own.
			if (BsodMethodChainsSignatures != null && BsodMethodChainsSignatures.Any(methodChain => StackContainsAllLines(stackTraceLines, methodChain))) return true;
			if (BsodStackTopSignatures != null && BsodStackTopSignatures.Any(methodChain => TopOfStackContainsLines(stackTraceLines, methodChain))) return true;

			return false;
		}

		private static bool StackContainsAllLines(string[] stackTraceLines, string[] expectedStackTraceLines)
		{
			// Each expected fragment may match any line in any order, and several fragments may
			// match the same line.
			return expectedStackTraceLines.All(exp => stackTraceLines.Any(l => l.Contains(exp)));
		}

		private static bool TopOfStackContainsLines(string[] stackTraceLines, string[] expectedStackTraceLines)
		{
			// Fragment i must occur in line i, counting from the top of the trace. A signature
			// longer than the trace never matches.
			if (stackTraceLines.Length < expectedStackTraceLines.Length) return false;

			for (var i = 0; i < expectedStackTraceLines.Length; i++)
			{
				if (!stackTraceLines[i].Contains(expectedStackTraceLines[i])) return false;
			}

			return true;
		}

		/// <summary>
		///     All stack traces that MUST contain all methodsSignatures to trigger BSOD.
		/// </summary>
		protected abstract string[][] BsodMethodChainsSignatures
		{
			get;
			set;
		}

		/// <summary>
		///     All method chains that MUST be on top of stack to trigger BSOD reports.
		/// </summary>
		protected abstract string[][] BsodStackTopSignatures
		{
			get;
			set;
		}
	}
}
