/*
 * Gives an abstract Edge browser control whose constructors ignore any configuration and whose
 * overrides do no work: warm-up, disposal, content, options and resize hooks are empty, script
 * calls report true, and HTML retrieval completes with no value.
 */
using NorveVia.UI.Core.Browser;
using NorveVia.UI.Core.Browser.ControlOptions;
using NorveVia.UI.Framework.Eka.Optional;
using System;
using System.Threading.Tasks;

namespace NorveVia.UI.Core.Visuals.Controls.Browser
{
	public abstract class EdgeBrowserControlStubBase : EdgeBrowserControl
	{
		public EdgeBrowserControlStubBase()
		{
		}

		/// <summary>
		/// Implicitly calls the base's parameterless constructor; the configuration is neither
		/// stored nor passed on.
		/// </summary>
		public EdgeBrowserControlStubBase(EdgeBrowserConfiguration configuration)
		{
		}

		public override void RaiseCustomClickEvent()
		{

		}


		public override void Warmup()
		{
		}

		/// <summary>
		/// No WebView2 control is disposed.
		/// </summary>
		protected override void DisposeWebView2Control()
		{
		}

		protected override void OnContentChanged()
		{
		}

		protected override void OnOptionsChanged(BrowserControlOptions oldValue, BrowserControlOptions newValue)
		{
		}

		public override Task<global::NorveVia.UI.Framework.Eka.Optional.Option<string>> GetCurrentHtmlAsync() => Task.FromResult(global::NorveVia.UI.Framework.Eka.Optional.Option<string>.None);

		public override bool InvokeScript(string script, Action<string>? callback = null) => true;

		public override bool InvokeScriptFunction(string functionName, Action<string>? callback = null, bool canTraceFunctionName = true) => true;

		protected override void ResizeControl()
		{
		}
	}
}
