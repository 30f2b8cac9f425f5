using System;

/// <summary>
/// Owning pointer to the native options of a user document preset, held by value in
/// UserDocumentPreset. The default value holds no options; Dispose deletes the options it holds
/// and forgets them.
/// </summary>
internal struct bov : IDisposable
{
	private unsafe void* m_ptr;

	internal unsafe bool IsNull()
	{
		return m_ptr == null;
	}

	unsafe void IDisposable.Dispose()
	{
		void* ptr = m_ptr;
		if (ptr != null)
		{
			m_ptr = null;
			Module1.delete(ptr, 0UL);
		}
	}
}
