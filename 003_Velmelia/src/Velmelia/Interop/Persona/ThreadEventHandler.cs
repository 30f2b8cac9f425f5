
/*
 * Wraps a native schedulable operation and sets its result to zero on completion, on release, and
 * on either dispose path before the base handler is disposed.
 */
namespace Velmelia.Interop.Persona
{
	#region ThreadEventHandler

	class ThreadEventHandler : ManagedHandler
	{
		public unsafe ThreadEventHandler(SchedulableOperation* operation) : base(operation) { }

		private unsafe void Complete()
		{
			SchedulableOperation.SetResult(m_native, 0);
		}

		private unsafe void Release()
		{
			SchedulableOperation.SetResult(m_native, 0);
		}

		protected override unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				SchedulableOperation.SetResult(m_native, 0);
				base.Dispose(true);
			}
			else
			{
				Release();
				base.Dispose(false);
			}
		}
	}
	#endregion
}
