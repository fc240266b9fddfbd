/*
 * Wraps a native ucp.facade.GetAllChildAccountsRequestError and exposes its optional RepeatInfo as
 * an Option. The getter treats the start of the struct as a native eka.OptionalRepeatInfo and asks
 * Licensing.NativeBridge whether it is empty. Only when it is not empty does it read and convert
 * the contained value.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp.Facade
{
	[Details.NativeStructInfo(Id = 783688321)]
	public class GetAllChildAccountsRequestError : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		internal GetAllChildAccountsRequestError(Details.IStructHolder holder) : base(holder, 783688321)
		{
		}

		internal unsafe GetAllChildAccountsRequestError(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 783688321)
		{
		}

		protected unsafe GetAllChildAccountsRequestError(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected GetAllChildAccountsRequestError(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		internal unsafe ucp.facade.GetAllChildAccountsRequestError* v()
		{
			return (ucp.facade.GetAllChildAccountsRequestError*) m_holder.GetValue();
		}

		public unsafe Option<RestClient.RepeatInfo> RepeatInfo
		{
			get
			{
				// Declared without a value, so each branch below assigns it exactly once.
				Option<RestClient.RepeatInfo> _rvalue;
				// When the native optional is empty None is returned; otherwise its value is
				// converted to a managed RepeatInfo.
				if (Licensing.NativeBridge.IsRepeatInfoEmpty((global::eka.OptionalRepeatInfo*) m_holder.GetValue()))
				{
					_rvalue = NorveVia.UI.Framework.Eka.Optional.Option.None<RestClient.RepeatInfo>();
				}
				else
				{
					// The value is fetched from the same pointer after the emptiness check and
					// then converted into the managed RestClient.RepeatInfo.
					_rvalue = NorveVia.UI.Framework.Eka.Optional.Option.Some<RestClient.RepeatInfo>(Licensing.NativeBridge.ToManagedRepeatInfo(Licensing.NativeBridge.GetRepeatInfoValue((global::eka.OptionalRepeatInfo*) m_holder.GetValue())));
				}

				// Keeps the wrapper reachable until every native call above has returned.
				GC.KeepAlive(this);
				return _rvalue;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			GetAllChildAccountsRequestError o = obj as GetAllChildAccountsRequestError;
			if (o == null)
				return false;
			// Compares the two Option values with Option.Equals, so that method decides the
			// outcome both for None against None and for Some against Some.
			bool _rvalue = RepeatInfo.Equals(o.RepeatInfo);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
