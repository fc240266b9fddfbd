/*
 * Two account roles, with Master as zero and Subaccount as one.
 */
namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Licensing
{
	public enum AccountRelationship : uint
	{
		Master,
		Subaccount
	}
}
