/*
 * Wraps a native ucp.ChangeAuthFactorResponse held by an IStructHolder and exposes its one field,
 * SessionState, as a managed AuthorizationSessionState. Each access reads m_holder.GetValue()
 * again and casts it to the native layout. Each access then ends with GC.KeepAlive, so the wrapper
 * stays reachable until the native access has finished.
 */
#nullable enable
using System;
using System.Runtime.InteropServices;
using NorveVia.UI.Framework.Eka.Optional;

namespace NorveVia.Platform.NativeInterop.Eka.Ucp
{
	[Details.NativeStructInfo(Id = 685985128)]
	public class ChangeAuthFactorResponse : Details.EkaStruct, UI.Framework.Eka.NativeStructs.IUnknownStruct
	{
		/// <summary>
		/// The internal constructors pass this type's fixed struct id to the base, while the
		/// protected ones let a subclass supply its own id.
		/// </summary>
		internal ChangeAuthFactorResponse(Details.IStructHolder holder) : base(holder, 685985128)
		{
		}

		internal unsafe ChangeAuthFactorResponse(Details.IStructHolder owner, void* pointer) : base(owner, pointer, 685985128)
		{
		}

		protected unsafe ChangeAuthFactorResponse(Details.IStructHolder owner, void* pointer, uint id) : base(owner, pointer, id)
		{
		}

		protected ChangeAuthFactorResponse(Details.IStructHolder holder, uint id) : base(holder, id)
		{
		}

		/// <summary>
		/// Returns the holder's current pointer cast to the native struct, for code in this
		/// assembly that needs raw field access.
		/// </summary>
		internal unsafe ucp.ChangeAuthFactorResponse* v()
		{
			return (ucp.ChangeAuthFactorResponse*) m_holder.GetValue();
		}

		public unsafe AuthorizationSessionState SessionState
		{
			get
			{
				ucp.ChangeAuthFactorResponse* pStruct = (ucp.ChangeAuthFactorResponse*) m_holder.GetValue();
				// The result is built from this object's m_holder and the address of the
				// SessionState field inside the native struct.
				AuthorizationSessionState _rvalue = new AuthorizationSessionState(m_holder, &pStruct->SessionState);
				GC.KeepAlive(this);
				return _rvalue;
			}
			set
			{
				// Hands Module1.smv the native pointers of both wrappers; value must not be null,
				// since its m_holder is read directly.
				void* value_v = value.m_holder.GetValue();
				Module1.smv((ucp.AuthorizationSessionState*) m_holder.GetValue(), (ucp.AuthorizationSessionState*) value_v);
				GC.KeepAlive(this);
				GC.KeepAlive(value);
				GC.KeepAlive(this);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// Because of the as cast, a subclass instance also passes, and the result then rests
			// only on SessionState.Equals.
			ChangeAuthFactorResponse o = obj as ChangeAuthFactorResponse;
			if (o == null)
				return false;
			bool _rvalue = SessionState.Equals(o.SessionState);
			GC.KeepAlive(this);
			GC.KeepAlive(obj);
			return _rvalue;
		}
	}
}
