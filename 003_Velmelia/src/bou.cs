using System;

/// <summary>
/// Owning pointer to a native document size record, held by value in SizeDocumentPreset. The
/// default value holds no record; Dispose deletes the record it holds and forgets it.
/// </summary>
internal struct bou : IDisposable
{
	private unsafe DocumentSize.SizeRec* m_ptr;

	internal unsafe bool IsNull()
	{
		return m_ptr == null;
	}

	internal unsafe DocumentSize.SizeRec* Get()
	{
		return m_ptr;
	}

	unsafe void IDisposable.Dispose()
	{
		DocumentSize.SizeRec* ptr = m_ptr;
		if (ptr != null)
		{
			m_ptr = null;
			Module1.delete(ptr, (ulong)sizeof(DocumentSize.SizeRec));
		}
	}
}
