// Stands in for the native engine (Persona): the members of native C++ classes that the interop
// layer calls on their declarations in 003_Velmelia/src, and the one function of the native
// Kernel.Progress.external namespace that it calls. The engine is not rebuilt here: reference
// counts, destructors, results and progress stay with the engine that is not there, so these calls
// change nothing; a conversion from a native base pointer hands back the pointer it is given, a
// node copy copies the bytes of the declaration, a uid list that no engine fills holds no uid, and
// a render window keeps the pixel selection it is given (its clip is never fixed here).

namespace Affinity
{
	internal partial struct NewDocumentGridURLCategory
	{
		internal static unsafe NewDocumentGridURLCategory* FromNative(global::Kernel.GridCategoryNative* native)
		{
			return (NewDocumentGridURLCategory*)native;
		}

		internal static unsafe void Reference(global::Kernel.Countable* countable)
		{
		}

		internal static unsafe void Dereference(global::Kernel.Countable* countable)
		{
		}
	}
}

namespace Affinity
{
	public partial struct ContentImportResult
	{
		/// <summary>
		/// The engine moves the other result's imported items and errors into this one and empties
		/// the other; the declaration holds neither, so there is nothing to move.
		/// </summary>
		internal void MergeWithAndReset(ContentImportResult other)
		{
		}
	}
}

internal partial struct DocumentPresetOptions
{
	internal static unsafe DocumentPresetOptions* FromNative(global::Kernel.PresetOptionsNative* native)
	{
		return (DocumentPresetOptions*)native;
	}
}

namespace Velmelia.Interop.Persona.Data
{
	internal partial struct PopupControllerCallbackHelper
	{
		internal static unsafe void Destruct(PopupControllerCallbackHelper* helper)
		{
		}
	}
}

namespace Velmelia.Interop.Persona
{
	internal partial struct SchedulableOperation
	{
		internal static unsafe void SetResult(SchedulableOperation* operation, int result)
		{
		}
	}
}

namespace Kernel
{
	internal partial struct Countable
	{
		internal void AddRef()
		{
		}

		internal void Release()
		{
		}
	}
}

internal partial struct NativeNode
{
	internal static unsafe void CopyFrom(NativeNode* target, NativeNode* source)
	{
		*target = *source;
	}

	internal static unsafe void Destroy(NativeNode* node)
	{
	}
}

namespace Velmelia.Interop.Persona.Data.NativeLayouts
{
	public partial struct UidList
	{
		internal bool Contains(uint uid)
		{
			return false;
		}
	}
}

internal partial struct DocumentRenderWindow
{
	private bool m_pixelSelection;

	internal bool IsClipFixed()
	{
		return false;
	}

	internal bool GetPixelSelection()
	{
		return m_pixelSelection;
	}

	internal void SetPixelSelection(bool pixelSelection)
	{
		m_pixelSelection = pixelSelection;
	}
}

namespace Kernel.Progress
{
	internal static class external
	{
		internal static unsafe void ReleaseIndefinite(PrintPreviewUnmanaged* progress)
		{
		}
	}
}
