using NorveVia.Kis.UI.Claim;
using NorveVia.Platform.NativeInterop.Details;
using NorveVia.Platform.UI.Claim;
using NorveVia.UI.Framework.Guards;
using NorveVia.UI.Framework.UiKit.Extensions;

namespace NorveVia.Kes.UI.Claim.Services;

/// <summary>
/// Build claim message
/// </summary>
public sealed class MessageBuilder
{
	#region .ctor
	/// <summary>
	/// Constructor without default macro value
	/// </summary>
	/// <param name="subject">Message subject</param>
	public MessageBuilder(string subject, string template, string receiver, EkaStruct record) : this(subject, template, receiver, string.Empty, record)
	{
	}

	/// <summary>
	/// Constructor with default macro values
	/// </summary>
	/// <param name="subject">Message subject</param>
	/// <param name="defaultMacro">Default macro value</param>
	public MessageBuilder(string subject, string template, string receiver, string defaultMacro, EkaStruct record)
	{
		Guard.ArgumentIsNotNull(record, nameof(record));

		_subject = subject;
		_receiver = receiver;
		_record = record;
		// The first constructor passes string.Empty here as the default macro value.
		_messageBodyBuilder = new MessageBodyBuilder(template, defaultMacro);
	}
	#endregion

	/// <summary>
	/// Add macro for claim message
	/// </summary>
	/// <param name="macroTag">Macro tag</param>
	/// <param name="value">The value that will replace the macro in the claim message</param>
	/// <returns>MessageBuilder instance</returns>
	public MessageBuilder AddMacro(string macroTag, string value)
	{
		// Non-null values are made into left-to-right strings before substitution, and null stays
		// null. The builder returned by AddMacro is stored back, so it is kept whether AddMacro
		// changes the builder or returns a new one.
		_messageBodyBuilder = _messageBodyBuilder.AddMacro(macroTag, value?.CreateLeftToRightString());
		return this;
	}

	/// <summary>
	/// Build messsage
	/// </summary>
	public Message BuildMessage()
	{
		// Each call builds the body again from the macros added so far and returns a new Message.
		var body = _messageBodyBuilder.Build();
		return new Message(_subject,
			body,
			_receiver,
			_record);
	}

	private readonly string _subject;
	private readonly string _receiver;
	private readonly EkaStruct _record;
	private MessageBodyBuilder _messageBodyBuilder;
}
