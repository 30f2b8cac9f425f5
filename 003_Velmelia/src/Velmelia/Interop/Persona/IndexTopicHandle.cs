/*
 * Wraps one native index-topic pointer, which GetPointer and op_MemberSelection return unchanged.
 * The typed op_Assign overloads convert their argument through a Module1 call before passing it to
 * Reset. The void* overload and Dispose pass null instead. Two handles are equal when they hold
 * the same pointer, which is how EntryModel.SelectionEquivalent matches entries.
 */
#pragma warning disable CS0108
#pragma warning disable CS1591
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Velmelia.Interop.Persona
{
	internal partial class IndexTopicHandle : IDisposable
	{
		private unsafe Story.IndexTopic* m_ptr;

		public IndexTopicHandle()
		{
		}

		public unsafe Story.IndexTopic* GetPointer()
		{
			return m_ptr;
		}

		[SpecialName]
		public unsafe Story.IndexTopic* op_MemberSelection()
		{
			return m_ptr;
		}

		[SpecialName]
		public unsafe IndexTopicHandle op_Assign(Kernel.aijc* ptr)
		{
			Reset(Module1.dwbo(ptr));
			GC.KeepAlive(this);
			return this;
		}

		[SpecialName]
		public unsafe IndexTopicHandle op_Assign(Kernel.aijd* ptr)
		{
			Reset(Module1.dwcc(ptr));
			GC.KeepAlive(this);
			return this;
		}

		[SpecialName]
		public unsafe IndexTopicHandle op_Assign(void* ptr)
		{
			Reset(null);
			return this;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool op_Equality(IndexTopicHandle rhs)
		{
			return m_ptr == rhs.m_ptr;
		}

		[SpecialName]
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool op_Equality(void* A_0)
		{
			return m_ptr == null;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			Reset(null);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
