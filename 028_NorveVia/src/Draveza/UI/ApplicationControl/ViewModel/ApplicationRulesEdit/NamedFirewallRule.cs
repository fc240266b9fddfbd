/*
 * Plain pair of a numeric id and a name, both public mutable fields.
 */
namespace NorveVia.Kis.UI.ApplicationControl.ViewModel.ApplicationRulesEdit
{
	public class NamedFirewallRule
	{
		public uint Id;
		public string Name;
	}
}
