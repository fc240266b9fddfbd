/*
 * Explicitly numbered activation error categories; no member is defined with value 1.
 */
using Prague.Framework.Protocol.Serialization;
using Prague.Framework.Protocol.Serialization.Aspects;

namespace NorveVia.Kis.UI.Activation.Service
{
	public enum ErrorCategory
	{
		Default = 0,
		Internet = 2,
		Http = 3,
		Server = 4,
		Logical = 5,
	}
}
